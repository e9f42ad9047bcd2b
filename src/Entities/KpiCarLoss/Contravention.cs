/*
 * Detailed car-loss row in KpiCarLoss.Contraventions that adds an integer NbPoint and a
 * CategorieInfraction string.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Dravotra.Reports.Commons.Models.Entities.KpiCarLoss
{
    [Table("Contraventions", Schema = "KpiCarLoss")]
    public class Contravention : AbstractKpiCarLossEntityDetails
    {
        public int NbPoint { get; set; }
        public string CategorieInfraction { get; set; }
        public Contravention() { }
    }
}
