namespace Dravotra.Reports.Commons.Models.Extensions;

public static class EnumerableExtensions
{
    /// <summary>
    /// Keeps the first item of each key, in the source order.
    /// </summary>
    public static IEnumerable<T> Distinct<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector)
    {
        return source.DistinctBy(keySelector);
    }
}
