/*
 * User record in Configs.Utilisateurs with identity and organisation fields, a Deleted flag, and
 * the user's rights held as a list of link rows.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Dravotra.Reports.Commons.Models.Entities.Configs
{
    [Table("Utilisateurs", Schema = "Configs")]
    public class Utilisateur : AbstractKpiEntity
    {
        public bool Deleted { get; set; }
        public string Nom { get; set; }
        public string Prenom { get; set; }
        public string Email { get; set; }
        public string Identifiant { get; set; }
        public string Agence { get; set; }
        public string Service { get; set; }
        public string EntrepriseExterne { get; set; }
        /// <summary>
        /// Computed on read and never stored; a null Prenom or Nom concatenates as empty, so Prenom
        /// "A" with a null Nom gives "A ".
        /// </summary>
        [NotMapped]
        public string DisplayName {
            get
            {
                return Prenom+" "+Nom;
            }
        }
        /// <summary>
        /// Left out of Newtonsoft JSON output; starts as an empty list, so a new instance does not
        /// begin with a null collection.
        /// </summary>
        [JsonIgnore]
        public virtual List<UtilisateurDroitLink> UtilisateurDroitLinks { get; set; } = new();
    }
}
