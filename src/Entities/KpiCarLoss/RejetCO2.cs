/*
 * Detailed car-loss row in KpiCarLoss.RejetCO2s that adds one double, RejetCo2, to the inherited
 * columns.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Dravotra.Reports.Commons.Models.Entities.KpiCarLoss
{
    [Table("RejetCO2s", Schema = "KpiCarLoss")]
    public class RejetCO2 : AbstractKpiCarLossEntityDetails
    {
        public double RejetCo2 { get; set; }
        public RejetCO2() { }
    }
}
