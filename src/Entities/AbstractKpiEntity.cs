using Nabu.Data.Models;

namespace Dravotra.Reports.Commons.Models.Entities;

/// <summary>
/// Key and timestamps shared by every stored entity.
/// </summary>
public abstract class AbstractKpiEntity : IEntity
{
    public string Id { get; set; }
    public DateTime Creation { get; set; }
    public DateTime Update { get; set; }
}
