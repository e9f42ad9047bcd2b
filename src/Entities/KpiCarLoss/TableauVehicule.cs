/*
 * Row in KpiCarLoss.TableauVehicules with Marque, Modele, Immatriculation, Amenagement, Statut,
 * Kilometrage, ConsoMoy and CoutActions.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Dravotra.Reports.Commons.Models.Entities.KpiCarLoss
{
    [Table("TableauVehicules", Schema = "KpiCarLoss")]
    public class TableauVehicule : AbstractKpiCarLossEntity
    {
        public string Marque { get; set; }
        public string Modele { get; set; }
        public string Immatriculation { get; set; }
        public string Amenagement { get; set; }
        public string Statut { get; set; }
        public int Kilometrage { get; set; }
        public double ConsoMoy { get; set; }
        public double CoutActions { get; set; }
        /// <summary>
        /// The rental fields are nullable, so a row can omit NbJourLocation and CoutLocations while
        /// its other numeric columns always hold a value.
        /// </summary>
        public int? NbJourLocation { get; set; }
        public double? CoutLocations { get; set; }
        public TableauVehicule() { }
	}
}
