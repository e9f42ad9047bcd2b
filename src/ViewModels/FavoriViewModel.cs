/*
 * Carries a saved KPI favorite to the view by copying a KpiFavori entity's id, name, serialized
 * filter, KPI name and tool.
 */
using Dravotra.Reports.Commons.Models.Entities.Configs;
using Dravotra.Utilisateurs.Models.Entities;
using Hydra.Enum;

namespace Dravotra.Reports.Commons.Models.ViewModels;

public class FavoriViewModel
{
    public string Id { get; set; }

    public string Name { get; set; }

    public string SerializedFilter { get; set; }

    public string KpiElementFullName { get; set; }

    public EDravotraTool DravotraTool { get; set; }

    public FavoriViewModel()
    {
    }

    /// <summary>
    /// The filter stays as the entity's serialized Filter text and is not parsed here.
    /// </summary>
    public FavoriViewModel(KpiFavori kpiFavori)
    {
        Id = kpiFavori.Id;
        Name = kpiFavori.Name;
        SerializedFilter = kpiFavori.Filter;
        KpiElementFullName = kpiFavori.Kpi;
        DravotraTool = kpiFavori.Outil;
    }
}
