/*
 * Common KPI row shape: soft-delete flag, agency and month.
 */
using Nabu.Data.Models;

namespace Dravotra.Reports.Commons.Models.Entities;

public interface IKpiEntity: IEntity
{
    bool Deleted { get; set; }
    string Agence { get; set; }
    DateTime Mois { get; set; }
}
