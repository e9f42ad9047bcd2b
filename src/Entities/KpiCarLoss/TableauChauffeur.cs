/*
 * Wide row in KpiCarLoss.TableauChauffeurs holding Nom, Prenom, Matricule, Poste, point and
 * infraction counts, vehicle fields, Kilometrage, ConsoMoy and Couts. It extends the car-loss base
 * directly rather than the detail class, so it declares its own Marque, Modele and
 * Immatriculation.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Dravotra.Reports.Commons.Models.Entities.KpiCarLoss
{
    [Table("TableauChauffeurs", Schema = "KpiCarLoss")]
    public class TableauChauffeur : AbstractKpiCarLossEntity
    {
        public string Nom { get; set; }
        public string Prenom { get; set; }
        public string Matricule { get; set; }
        public string Poste { get; set; }
        public int NbPointRestant { get; set; }
        public int NbPointPerdu { get; set; }
        public int NbInfraction { get; set; }
        public string Marque { get; set; }
        public string Modele { get; set; }
        public string Immatriculation { get; set; }
        public string Amenagement { get; set; }
        public string Statut { get; set; }
        public int Kilometrage { get; set; }
        public double ConsoMoy { get; set; }
        public double Couts { get; set; }
        public TableauChauffeur() { }
        /// <summary>
        /// Clones a row. The base constructor first copies the key, the timestamps and the shared
        /// columns, and marks Mois as Utc again. Each field declared here is then copied.
        /// </summary>
        public TableauChauffeur(TableauChauffeur tableauChauffeur)
        : base(tableauChauffeur)
        {
            Nom = tableauChauffeur.Nom;
            Prenom = tableauChauffeur.Prenom;
            Matricule = tableauChauffeur.Matricule;
            // This is the only field normalised on copy: a null Poste becomes "", while other null
            // strings stay null. Poste is separate from the inherited PosteChauffeur, which is
            // copied unchanged.
            Poste = tableauChauffeur.Poste ?? "";
            NbPointRestant = tableauChauffeur.NbPointRestant;
            NbPointPerdu = tableauChauffeur.NbPointPerdu;
            NbInfraction = tableauChauffeur.NbInfraction;
            Marque = tableauChauffeur.Marque;
            Modele = tableauChauffeur.Modele;
            Immatriculation = tableauChauffeur.Immatriculation;
            Amenagement = tableauChauffeur.Amenagement;
            Statut = tableauChauffeur.Statut;
            Kilometrage = tableauChauffeur.Kilometrage;
            ConsoMoy = tableauChauffeur.ConsoMoy;
            Couts = tableauChauffeur.Couts;
        }
    }
}
