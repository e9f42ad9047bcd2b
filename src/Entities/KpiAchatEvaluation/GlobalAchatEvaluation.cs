/*
 * Concrete evaluation type mapping every inherited column to
 * KpiAchatEvaluation.GlobalAchatEvaluation, adding no fields.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Dravotra.Reports.Commons.Models.Entities.KpiAchatEvaluation
{
    [Table("GlobalAchatEvaluation", Schema = "KpiAchatEvaluation")]
    public class GlobalAchatEvaluation : AbstractKpiAchatEvaluationEntity
    {
        public GlobalAchatEvaluation() { }
    }
}
