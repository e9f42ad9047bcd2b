/*
 * Gives each KPI data type a static way to read a filter from JSON as a proxy of its filter
 * interface and to report that filter type; PieDataItem is a pie slice with a name, a value and an
 * optional color.
 */
using Dravotra.Reports.Commons.Models.Filters;
using com.specidev.lib.proxy;
using Castle.DynamicProxy;

namespace Dravotra.Reports.Commons.Models.KpiDatas;

public interface IKpiData<TFilter> where TFilter : IKpiFilter
{
   

    private static ProxyGenerator proxyGenerator = new ProxyGenerator();
    /// <summary>
    /// The proxy is built for TFilter but returned typed as the base IKpiFilter, so callers cast it
    /// back to reach TFilter's members.
    /// </summary>
    public static IKpiFilter DeserializeFilter(string filterJson)
    {
        return ProxyHelper.JsonDeserializeAsInterfaceProxy<TFilter>(filterJson);
    }

    public static Type GetFilterType()
    {
        return typeof(TFilter);
    }

}

public class PieDataItem
{
    public PieDataItem()
    {

    }
    public PieDataItem(string name, double value)
    {
        Name = name;
        Value = value;
    }

    public PieDataItem(string name, double value, string color)
    {
        Name = name;
        Value = value;
        Color = color;
    }

    public string Name { get; set; }

    public double Value { get; set; }

    public string Color { get; set; }
}
