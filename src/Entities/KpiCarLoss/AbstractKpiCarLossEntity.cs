/*
 * Base columns shared by all car-loss KPI rows: Agence, Mois, Motorisation, Categorie, the vehicle
 * and driver identifiers, the driver's service and post, and a Geolocalisation flag. Subclasses
 * add their metrics on top. The copy constructor lets derived types clone these base columns
 * before copying their own fields.
 */
using System;

namespace Dravotra.Reports.Commons.Models.Entities.KpiCarLoss
{
    public abstract class AbstractKpiCarLossEntity : AbstractKpiEntity, IKpiCarLossEntity
    {
        public bool Deleted { get; set; }
        public string Agence { get; set; }
        private DateTime _mois;
        /// <summary>
        /// Relabels the Kind as Utc without shifting the clock, so a Local 10:00 stays 10:00 but is
        /// marked Utc. Every assignment, including the one in the copy constructor, passes through
        /// this setter.
        /// </summary>
        public DateTime Mois { get => _mois; set { _mois = DateTime.SpecifyKind(value, DateTimeKind.Utc); } }
        public string Motorisation { get; set; }
        public string Categorie { get; set; }
        public string CalrivikLoueur { get; set; }
        public string VehiculeId { get; set; }
        public string ChauffeurId { get; set; }
        public string ServiceChauffeur { get; set; }
        public string PosteChauffeur { get; set; }
        public bool Geolocalisation { get; set; }
        public AbstractKpiCarLossEntity() { }
        /// <summary>
        /// Copies the inherited Id, Creation and Update plus every base column, so the clone keeps
        /// the source's key; a null argument throws.
        /// </summary>
        public AbstractKpiCarLossEntity(AbstractKpiCarLossEntity abstractKpiCarLossEntity)
        {
            Id = abstractKpiCarLossEntity.Id;
            Creation = abstractKpiCarLossEntity.Creation;
            Update = abstractKpiCarLossEntity.Update;
            Deleted = abstractKpiCarLossEntity.Deleted;
            Agence = abstractKpiCarLossEntity.Agence;
            Mois = abstractKpiCarLossEntity.Mois;
            Motorisation = abstractKpiCarLossEntity.Motorisation;
            Categorie = abstractKpiCarLossEntity.Categorie;
            CalrivikLoueur = abstractKpiCarLossEntity.CalrivikLoueur;
            VehiculeId = abstractKpiCarLossEntity.VehiculeId;
            ChauffeurId = abstractKpiCarLossEntity.ChauffeurId;
            ServiceChauffeur = abstractKpiCarLossEntity.ServiceChauffeur;
            PosteChauffeur = abstractKpiCarLossEntity.PosteChauffeur;
            Geolocalisation = abstractKpiCarLossEntity.Geolocalisation;
        }
    }
}
