/*
 * Purchase evaluation filter that adds supplier type, supplier, evaluator, score and
 * critical-criteria lists to the base KPI filter.
 */
using System.ComponentModel;

namespace Dravotra.Reports.Commons.Models.Filters.KpiAchatEvaluation;

public interface IKpiAchatEvaluationFilter: IKpiFilter
{
    IEnumerable<string> TypesFournisseurs { get; set; }
    IEnumerable<string> Fournisseurs { get; set; }
    IEnumerable<string> Evaluateurs { get; set; }
    long? Note { get; set; }
    IEnumerable<ENoteCritiqueAchat> NotesCritique { get; set; }
}

/// <summary>
/// Values 1, 2, 4 and 8 each use one distinct bit, and Description supplies the display label.
/// </summary>
public enum ENoteCritiqueAchat
{
    [Description("Pratiques Commerciales")]
    PRATIQUESCOMMERCIALES = 1,
    [Description("Sécurité")]
    SECURITE = 2,
    [Description("Environnement")]
    ENVIRONNEMENT = 4,
    [Description("Qualité Opérations")]
    QUALITEOPERATIONS = 8
}
