namespace Dravotra.Reports.Commons.Models.KpiDatas.KpiCarLoss;

/// <summary>
/// Marks the car-loss KPI results.
/// </summary>
public interface IKpiCarLossData
{
}
