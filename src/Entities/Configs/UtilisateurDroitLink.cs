/*
 * Join row giving one EDroit value to the user named by UtilisateurId, stored in
 * Configs.UtilisateurDroitLinks with its own Deleted flag, separate from the user's flag.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Dravotra.Reports.Commons.Models.Entities.Configs
{
    [Table("UtilisateurDroitLinks", Schema = "Configs")]
    public class UtilisateurDroitLink : AbstractKpiEntity
    {
        public bool Deleted { get; set; }
        public string UtilisateurId { get; set; }
        [ForeignKey("UtilisateurId")]
        public Utilisateur Utilisateur { get; set; }
        public EDroit Droit { get; set; }
    }
}
