// Stand-in for Enumerable.TakeLast, which .NET Framework 4.8 lacks (it came with .NET Core 2.0); same behaviour.
namespace System.Linq;

internal static class EnumerableTakeLast
{
    public static IEnumerable<TSource> TakeLast<TSource>(this IEnumerable<TSource> source, int count)
    {
        List<TSource> items = source.ToList();
        return items.Skip(Math.Max(0, items.Count - Math.Max(0, count)));
    }
}
