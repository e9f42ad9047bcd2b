/*
 * Stores one user's saved KPI favourite in Configs.KpiFavoris: a name, the KPI and its filter as
 * plain strings, plus the tool enum.
 */
using Dravotra.Utilisateurs.Models.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dravotra.Reports.Commons.Models.Entities.Configs
{
    [Table("KpiFavoris", Schema = "Configs")]
    public class KpiFavori : AbstractKpiEntity
    {
        public string Name { get; set; }
        public string UtilisateurId { get; set; }
        /// <summary>
        /// EF joins UtilisateurId to this navigation property.
        /// </summary>
        [ForeignKey("UtilisateurId")]
        public Utilisateur Utilisateur { get; set; }
        public string Filter { get; set; }
        public string Kpi { get; set; }
        public EDravotraTool Outil { get; set; }
        public KpiFavori() { }
    }
}
