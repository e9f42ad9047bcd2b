/*
 * Common KPI filter: one agency or all agencies, within a month range.
 */
namespace Dravotra.Reports.Commons.Models.Filters;

public interface IKpiFilter
{
    string Agence { get; set; }
    bool ToutesLesAgences { get; set; }
    DateTime MoisDebut { get; set; }
    DateTime MoisFin { get; set; }
}
