/*
 * Checks the two right lookups of UserRight, global and per id, and that FavoriViewModel copies
 * each field of a KpiFavori under its own names.
 */
using Dravotra.Reports.Commons.Models.Entities.Configs;
using Dravotra.Reports.Commons.Models.Filters.KpiAchatEvaluation;
using Dravotra.Reports.Commons.Models.ViewModels;
using Dravotra.Utilisateurs.Models.Entities;

namespace Dravotra.Reports.Commons.Models.Tests;

public class UserTests
{
    [Fact]
    public void RightsAreCheckedGloballyAndPerId()
    {
        var user = new UserRight
        {
            Droits = { EDroit.Kpi_CarLoss },
            DroitsSur = { ["A1"] = new List<EDroit> { EDroit.Kpi_Favoris } },
        };

        Assert.True(user.HaveRight(EDroit.Kpi_CarLoss));
        // Kpi_Favoris is granted only on A1, which does not make it a global right.
        Assert.False(user.HaveRight(EDroit.Kpi_Favoris));
        // Another enum type matches nothing, even with the same value.
        Assert.False(user.HaveRight((ENoteCritiqueAchat)(int)EDroit.Kpi_CarLoss));
        Assert.True(user.HaveRightOn(EDroit.Kpi_Favoris, "A1"));
        // The global Kpi_CarLoss right does not carry over to A1, and a null or unknown id gives
        // false.
        Assert.False(user.HaveRightOn(EDroit.Kpi_CarLoss, "A1"));
        Assert.False(user.HaveRightOn(EDroit.Kpi_Favoris, null));
        Assert.False(user.HaveRightOn(EDroit.Kpi_Favoris, "A2"));
    }

    [Fact]
    public void FavoriViewModelCopiesTheFavourite()
    {
        var favori = new KpiFavori { Id = "F1", Name = "Parc", Filter = "{\"Agence\":\"Lyon\"}", Kpi = "CompositionDuParcData", Outil = EDravotraTool.Reports };

        var view = new FavoriViewModel(favori);

        Assert.Equal("F1", view.Id);
        Assert.Equal("Parc", view.Name);
        // Filter becomes SerializedFilter, Kpi becomes KpiElementFullName and Outil becomes
        // DravotraTool.
        Assert.Equal("{\"Agence\":\"Lyon\"}", view.SerializedFilter);
        Assert.Equal("CompositionDuParcData", view.KpiElementFullName);
        Assert.Equal(EDravotraTool.Reports, view.DravotraTool);
    }
}
