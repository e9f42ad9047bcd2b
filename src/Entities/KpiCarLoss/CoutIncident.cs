/*
 * Detailed car-loss row in KpiCarLoss.CoutIncidents that adds a Cout double, an IdIncident string
 * and a Responsable flag.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Dravotra.Reports.Commons.Models.Entities.KpiCarLoss
{
    [Table("CoutIncidents", Schema = "KpiCarLoss")]
    public class CoutIncident : AbstractKpiCarLossEntityDetails
    {
        public double Cout { get; set; }
        public string IdIncident { get; set; }
        public bool Responsable { get; set; }
        public CoutIncident() { }
    }
}
