/*
 * Checks that IKpiData<T>.DeserializeFilter turns JSON into each filter interface and that
 * GetFilterType returns that interface. It also checks that the evaluation copy constructor keeps
 * its fields.
 */
using Dravotra.Reports.Commons.Models.Entities.KpiAchatEvaluation;
using Dravotra.Reports.Commons.Models.Filters.KpiAchatEvaluation;
using Dravotra.Reports.Commons.Models.Filters.KpiCarLoss;
using Dravotra.Reports.Commons.Models.KpiDatas;

namespace Dravotra.Reports.Commons.Models.Tests;

public class FilterTests
{
    [Fact]
    public void CarLossFilterHoldsTheJsonValues()
    {
        // The key agence is lowercase yet fills Agence, so keys match in any case; the date string
        // parses into a DateTime.
        var filter = (IKpiCarLossFilter)IKpiData<IKpiCarLossFilter>.DeserializeFilter(
            "{\"agence\":\"Lyon\",\"MoisDebut\":\"2024-01-01T00:00:00\",\"Loueur\":\"Alpha\",\"Geolocalisation\":true,\"VehiculeIds\":[\"V1\",\"V2\"]}");

        Assert.Equal("Lyon", filter.Agence);
        Assert.Equal(new DateTime(2024, 1, 1), filter.MoisDebut);
        Assert.Equal("Alpha", filter.Loueur);
        Assert.True(filter.Geolocalisation);
        Assert.Equal(new[] { "V1", "V2" }, filter.VehiculeIds);
        // Absent from the JSON: the type's default.
        Assert.Null(filter.Motorisation);
        Assert.False(filter.ToutesLesAgences);
        Assert.Equal(default, filter.MoisFin);

        // The returned filter also stores values set afterwards.
        filter.Loueur = "Beta";
        Assert.Equal("Beta", filter.Loueur);
        Assert.Equal(typeof(IKpiCarLossFilter), IKpiData<IKpiCarLossFilter>.GetFilterType());
    }

    [Fact]
    public void AchatEvaluationFilterHoldsTheJsonValues()
    {
        // NotesCritique mixes an enum name and a number, and both parse to ENoteCritiqueAchat
        // values.
        var filter = (IKpiAchatEvaluationFilter)IKpiData<IKpiAchatEvaluationFilter>.DeserializeFilter(
            "{\"ToutesLesAgences\":true,\"Note\":3,\"Fournisseurs\":[\"F1\"],\"NotesCritique\":[\"SECURITE\",4]}");

        Assert.True(filter.ToutesLesAgences);
        // Note is checked against the long 3.
        Assert.Equal(3L, filter.Note);
        Assert.Equal(new[] { "F1" }, filter.Fournisseurs);
        Assert.Equal(new[] { ENoteCritiqueAchat.SECURITE, ENoteCritiqueAchat.ENVIRONNEMENT }, filter.NotesCritique);
        Assert.Null(filter.Evaluateurs);
        Assert.Equal(typeof(IKpiAchatEvaluationFilter), IKpiData<IKpiAchatEvaluationFilter>.GetFilterType());
    }

    /// <summary>
    /// The subclass only exists to reach the copy constructor of AbstractKpiAchatEvaluationEntity,
    /// which, being abstract, cannot be built directly.
    /// </summary>
    private class Evaluation : AbstractKpiAchatEvaluationEntity
    {
        public Evaluation(AbstractKpiAchatEvaluationEntity entity) : base(entity) { }
    }

    [Fact]
    public void AchatEvaluationCopyKeepsTheEvaluator()
    {
        var copy = new Evaluation(new GlobalAchatEvaluation { Id = "E1", Evaluateur = "Martin", EvaluateurId = "U7", NoteGlobale = 4 });

        Assert.Equal(("E1", "Martin", "U7", 4.0), (copy.Id, copy.Evaluateur, copy.EvaluateurId, copy.NoteGlobale));
    }
}
