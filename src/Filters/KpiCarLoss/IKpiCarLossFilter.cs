/*
 * CarLoss filter that adds vehicle, driver and classification criteria. Geolocalisation is
 * nullable, unlike the entity's bool, so it can be left unset.
 */
namespace Dravotra.Reports.Commons.Models.Filters.KpiCarLoss;

public interface IKpiCarLossFilter: IKpiFilter
{
    string Motorisation { get; set; }
    string Categorie { get; set; }
    string Loueur { get; set; }
    IEnumerable<string> ChauffeurIds { get; set; }
    string ServiceChauffeur { get; set; }
    string PosteChauffeur { get; set; }
    bool? Geolocalisation { get; set; }
    IEnumerable<string> VehiculeIds { get; set; }
    bool DisabledChauffeurFilter { get; set; }
}
