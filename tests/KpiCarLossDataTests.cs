/*
 * Feeds hand-made rows to the four car-loss data classes and checks both the grouped Items and the
 * per-vehicle DetailsItems they build, order included. Row fills the fields every class needs and
 * defaults to January 2024. The plate, AB- plus the vehicle id, lets the asserts identify each
 * detail row.
 */
using Dravotra.Reports.Commons.Models.Entities.KpiCarLoss;
using Dravotra.Reports.Commons.Models.KpiDatas.KpiCarLoss;

namespace Dravotra.Reports.Commons.Models.Tests;

public class KpiCarLossDataTests
{
    static T Row<T>(string vehicule, string loueur, int annee = 2024, int mois = 1) where T : AbstractKpiCarLossEntityDetails, new()
    {
        return new T { VehiculeId = vehicule, CalrivikLoueur = loueur, Mois = new DateTime(annee, mois, 1), Immatriculation = "AB-" + vehicule };
    }

    [Fact]
    public void CompositionDuParcCountsEachVehicleOncePerLessor()
    {
        // V4 has a Beta row and then an Alpha row, and it is counted once, under Alpha. Alpha
        // therefore counts V1, V3 and V4, Beta only V2, and V1's two months count as one vehicle.
        var rows = new[]
        {
            Row<CompositionDuParc>("V1", "Alpha"), Row<CompositionDuParc>("V1", "Alpha", mois: 2), Row<CompositionDuParc>("V2", "Beta"),
            Row<CompositionDuParc>("V4", "Beta"), Row<CompositionDuParc>("V3", "Alpha"), Row<CompositionDuParc>("V4", "Alpha"),
        };

        var data = new CompositionDuParcData(rows, true);

        Assert.Equal(new[] { ("Alpha", 3), ("Beta", 1) }, data.Items.Select(i => (i.TypeParc, i.Nombre)));
        // Details follow the lessor order of Items, with Alpha's vehicles first.
        Assert.Equal(new[] { "AB-V1", "AB-V3", "AB-V4", "AB-V2" }, data.DetailsItems.Select(d => d.Immatriculation));
        Assert.Equal("Alpha", data.DetailsItems[2].CalrivikLoueur);
        Assert.Empty(new CompositionDuParcData(rows, false).DetailsItems);
    }

    [Fact]
    public void ConsoMoyAveragesEachMonthAgainstLastYear()
    {
        ConsoMoy Conso(string vehicule, int annee, int mois, double conso, double reference)
        {
            var row = Row<ConsoMoy>(vehicule, "Alpha", annee, mois);
            row.ConsoMensuel = conso;
            row.RefConstructeur = reference;
            return row;
        }
        // February comes first in the input, yet Items are sorted by month.
        var rows = new[] { Conso("V1", 2024, 2, 6, 5), Conso("V1", 2024, 1, 5, 4), Conso("V2", 2024, 1, 7, 6) };
        var lastYear = new[] { Conso("V1", 2023, 1, 4, 4), Conso("V2", 2023, 1, 8, 6) };

        var data = new ConsoMoyData(rows, lastYear, true);

        // January gives (5+7)/2 = 6 this year, (4+8)/2 = 6 last year and (4+6)/2 = 5 as reference.
        // February has only V1 at 6 with reference 5, and there is no February 2023 row, so last
        // year reads 0.
        Assert.Equal(new[] { (new DateTime(2024, 1, 1).Ticks, 6.0, 6.0, 5.0), (new DateTime(2024, 2, 1).Ticks, 6.0, 0.0, 5.0) },
            data.Items.Select(i => (i.Date, i.ConsoMoyTotal, i.ConsoMoyAnneePrece, i.MoyenneRefConst)));
        Assert.Equal(new[] { ("AB-V1", 5.0, 4.0), ("AB-V2", 7.0, 8.0), ("AB-V1", 6.0, 0.0) },
            data.DetailsItems.Select(d => (d.Immatriculation, d.ConsoMoyTotal, d.ConsoMoyAnneePrece)));
    }

    [Fact]
    public void ContraventionCountsFinesAndPointsPerCategory()
    {
        Contravention Fine(string vehicule, string categorie, int points)
        {
            var row = Row<Contravention>(vehicule, "Alpha");
            row.CategorieInfraction = categorie;
            row.NbPoint = points;
            return row;
        }
        // Stationnement is listed first in Items although Vitesse comes first here; Vitesse counts
        // 3 fines and 2+3+1 = 6 points.
        var rows = new[] { Fine("V1", "Vitesse", 2), Fine("V2", "Vitesse", 3), Fine("V1", "Stationnement", 0), Fine("V1", "Vitesse", 1) };

        var data = new ContraventionData(rows, true);

        Assert.Equal(new[] { ("Stationnement", 1, 0), ("Vitesse", 3, 6) },
            data.Items.Select(i => (i.CategorieContravention, i.NbContravention, i.NbPoint)));
        // Details group by category and vehicle: V1's two Vitesse fines add up to 3 points.
        Assert.Equal(new[] { ("Stationnement", "AB-V1", 1, 0), ("Vitesse", "AB-V1", 2, 3), ("Vitesse", "AB-V2", 1, 3) },
            data.DetailsItems.Select(d => (d.CategorieContravention, d.Immatriculation, d.NbContravention, d.NbPoint)));
    }

    [Fact]
    public void CoutIncidentSumsTheCostPerResponsibility()
    {
        CoutIncident Incident(string vehicule, bool responsable, double cout)
        {
            var row = Row<CoutIncident>(vehicule, "Beta");
            row.Responsable = responsable;
            row.Cout = cout;
            return row;
        }
        var rows = new[] { Incident("V1", true, 100), Incident("V1", false, 50), Incident("V2", true, 200) };

        var data = new CoutIncidentData(rows, true);

        // Responsible rows add up to 100+200 = 300, the only non-responsible row gives 50, and the
        // non-responsible group comes first.
        Assert.Equal(new[] { (CoutIncidentData.NonResponsableDescription, 50.0), (CoutIncidentData.ResponsableDescription, 300.0) },
            data.Items.Select(i => (i.Responsabilite, i.Cout)));
        // Details sum per vehicle across both responsibilities: V1 gives 100+50 = 150.
        Assert.Equal(new[] { ("AB-V1", "Beta", 150.0), ("AB-V2", "Beta", 200.0) },
            data.DetailsItems.Select(d => (d.Immatriculation, d.CalrivikLoueur, d.Cout)));
    }
}
