/*
 * Row in KpiCarLoss.TableauChauffeurConsos with Nom, Prenom, Matricule, Poste, the vehicle fields
 * and ConsoMoy; unlike TableauChauffeur, it has no copy constructor.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Dravotra.Reports.Commons.Models.Entities.KpiCarLoss
{
    [Table("TableauChauffeurConsos", Schema = "KpiCarLoss")]
    public class TableauChauffeurConso : AbstractKpiCarLossEntity
    {
        public string Nom { get; set; }
        public string Prenom { get; set; }
        public string Matricule { get; set; }
        public string Poste { get; set; }
        public string Marque { get; set; }
        public string Modele { get; set; }
        public string Immatriculation { get; set; }
        public double ConsoMoy { get; set; }
        /// <summary>
        /// Both are nullable, so a row can hold ConsoMoy without a reference value or a difference
        /// value.
        /// </summary>
        public double? ConsoRef { get; set; }
        public double? ConsoDiff { get; set; }
        public TableauChauffeurConso() { }
    }
}
