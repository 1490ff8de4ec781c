// Stand-in for EfCore.GenericServices (no registry here serves it), written from its callers in this tree.
// EqualityComparison comes from AutoMapper.Collection, whose only served version needs AutoMapper 14.
using System.Linq.Expressions;
using AutoMapper;
using GenericServices.Setup.Internal;

namespace GenericServices.Configuration;

public static class EqualityComparisonExtensions {
    /// <summary>Collections of TSource mapped onto collections of TDestination are merged by this comparison:
    /// matching items are updated, new ones added, missing ones removed.</summary>
    public static IMappingExpression<TSource, TDestination> EqualityComparison<TSource, TDestination>(
        this IMappingExpression<TSource, TDestination> mapping,
        Expression<Func<TSource, TDestination, bool>> sameItem) {
        EqualityCollectionMapper.Register(sameItem.Compile());
        return mapping;
    }
}
