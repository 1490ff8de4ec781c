// Stand-in for EfCore.GenericServices (no registry here serves it), written from its callers in this tree.
// Maps a collection of source items onto a collection of destination items for which an EqualityComparison
// was given: the destination collection is kept and merged instead of being replaced.
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Reflection;
using AutoMapper;

namespace GenericServices.Setup.Internal;

/// <summary>
/// An AutoMapper object mapper for collection pairs whose item types have a comparison registered
/// by EqualityComparison. Find accepts a source IEnumerable and a destination ICollection that a
/// List can fill, and MapExpression calls Merge. Merge removes destination items that no source
/// item matches, maps matching source items onto the existing ones, and adds the rest as new mapped
/// items.
/// </summary>
internal sealed class EqualityCollectionMapper : IObjectMapper {
    private static readonly ConcurrentDictionary<(Type Source, Type Destination), Delegate> Comparisons = new();

    internal static void Register<TSource, TDestination>(Func<TSource, TDestination, bool> sameItem) =>
        Comparisons[(typeof(TSource), typeof(TDestination))] = sameItem;

    public bool IsMatch(TypePair context) => Find(context.SourceType, context.DestinationType) is not null;

    public Expression MapExpression(IConfigurationProvider configurationProvider, ProfileMap profileMap,
        IMemberMap memberMap, Expression sourceExpression, Expression destExpression, Expression contextExpression) {
        var (sourceItem, destinationItem, sameItem) = Find(sourceExpression.Type, destExpression.Type)!.Value;
        var merge = typeof(EqualityCollectionMapper).GetMethod(nameof(Merge), BindingFlags.NonPublic | BindingFlags.Static)!
            .MakeGenericMethod(sourceItem, destinationItem);
        return Expression.Convert(Expression.Call(merge,
                Expression.Convert(sourceExpression, typeof(IEnumerable<>).MakeGenericType(sourceItem)),
                Expression.Convert(destExpression, typeof(ICollection<>).MakeGenericType(destinationItem)),
                Expression.Constant(sameItem), contextExpression),
            destExpression.Type);
    }

    private static (Type, Type, Delegate)? Find(Type sourceType, Type destinationType) {
        var sourceItem = ItemType(sourceType, typeof(IEnumerable<>));
        var destinationItem = ItemType(destinationType, typeof(ICollection<>));
        if (sourceItem is null || destinationItem is null
            || !destinationType.IsAssignableFrom(typeof(List<>).MakeGenericType(destinationItem))) {
            return null;
        }
        foreach (var comparison in Comparisons) {
            if (comparison.Key.Source.IsAssignableFrom(sourceItem) && comparison.Key.Destination == destinationItem) {
                return (comparison.Key.Source, destinationItem, comparison.Value);
            }
        }
        return null;
    }

    internal static Type? ItemType(Type type, Type openInterface) =>
        new[] { type }.Concat(type.GetInterfaces())
            .FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == openInterface)
            ?.GetGenericArguments()[0];

    private static ICollection<TDestination> Merge<TSource, TDestination>(IEnumerable<TSource>? source,
        ICollection<TDestination>? destination, Func<TSource, TDestination, bool> sameItem, ResolutionContext context) {
        destination ??= new List<TDestination>();
        var sourceItems = source?.ToList() ?? new List<TSource>();
        var existingItems = destination.ToList();
        foreach (var gone in existingItems.Where(item => !sourceItems.Any(s => sameItem(s, item)))) {
            destination.Remove(gone);
        }
        foreach (var sourceItem in sourceItems) {
            var existing = existingItems.FirstOrDefault(item => sameItem(sourceItem, item));
            if (existing is null) {
                destination.Add(context.Mapper.Map<TSource, TDestination>(sourceItem));
            } else {
                context.Mapper.Map(sourceItem, existing);
            }
        }
        return destination;
    }
}
