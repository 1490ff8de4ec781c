// Stand-in for EfCore.GenericServices (no registry here serves it), written from its callers in this tree.
namespace GenericServices.Setup.Internal;

internal static class LinkedEntity {
    /// <summary>TEntity of the DTO's ILinkToEntity&lt;TEntity&gt;.</summary>
    public static Type Of(Type dtoType) =>
        dtoType.GetInterfaces()
            .FirstOrDefault(type => type.IsGenericType && type.GetGenericTypeDefinition() == typeof(ILinkToEntity<>))
            ?.GetGenericArguments()[0]
        ?? throw new InvalidOperationException($"{dtoType.Name} is neither an entity of the DbContext nor an ILinkToEntity<> DTO.");
}
