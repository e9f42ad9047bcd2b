/*
 * Detailed car-loss row in KpiCarLoss.ConsoMoys that adds two doubles: ConsoMensuel and the
 * manufacturer reference RefConstructeur.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Dravotra.Reports.Commons.Models.Entities.KpiCarLoss
{
    [Table("ConsoMoys", Schema = "KpiCarLoss")]
    public class ConsoMoy : AbstractKpiCarLossEntityDetails
    {
        public double ConsoMensuel { get; set; }
        public double RefConstructeur { get; set; }
        public ConsoMoy() { }
    }
}
