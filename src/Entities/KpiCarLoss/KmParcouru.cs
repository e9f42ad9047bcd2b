/*
 * Detailed car-loss row in KpiCarLoss.KmParcourus that adds the integer counts KmMensuel and
 * KmTotal.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Dravotra.Reports.Commons.Models.Entities.KpiCarLoss
{
    [Table("KmParcourus", Schema = "KpiCarLoss")]
    public class KmParcouru : AbstractKpiCarLossEntityDetails
    {
        public int KmMensuel { get; set; }
        public int KmTotal { get; set; }
        public KmParcouru() { }
    }
}
