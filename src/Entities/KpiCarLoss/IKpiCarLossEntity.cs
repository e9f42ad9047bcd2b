/*
 * Adds CarLoss fields to a KPI row: vehicle and driver identifiers, driver service and post,
 * category, and a geolocation flag.
 */
using Nabu.Data.Models;

namespace Dravotra.Reports.Commons.Models.Entities.KpiCarLoss;

public interface IKpiCarLossEntity: IKpiEntity
{
    string Motorisation { get; set; }
    string Categorie { get; set; }
    string CalrivikLoueur { get; set; }
    string VehiculeId { get; set; }
    string ChauffeurId { get; set; }
    string ServiceChauffeur { get; set; }
    string PosteChauffeur { get; set; }
    bool Geolocalisation { get; set; }
}
