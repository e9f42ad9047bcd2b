/*
 * Detailed car-loss row that adds a long AgeTicks, mapped to KpiCarLoss.VetusteDuParc, whose table
 * name has no plural s.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Dravotra.Reports.Commons.Models.Entities.KpiCarLoss
{
    [Table("VetusteDuParc", Schema = "KpiCarLoss")]
    public class VetusteDuParc : AbstractKpiCarLossEntityDetails
    {
        public long AgeTicks { get; set; }
        public VetusteDuParc() { }

    }
}
