/*
 * Adds supplier evaluation fields to a KPI row: the overall score is required, while the four
 * criterion scores are nullable and may be absent.
 */
using Nabu.Data.Models;

namespace Dravotra.Reports.Commons.Models.Entities.KpiAchatEvaluation;

public interface IKpiAchatEvaluationEntity: IKpiEntity
{
    string Numero { get; set; }
    string FournisseurConcerne { get; set; }
    string TypeFounisseur { get; set; }
    string Evaluateur { get; set; }
    double NoteGlobale { get; set; }
    double? NotePratiqueCommerciales { get; set; }
    double? NoteSecurite { get; set; }
    double? NoteEnvironnement { get; set; }
    double? NoteQualiteOperation { get; set; }

}
