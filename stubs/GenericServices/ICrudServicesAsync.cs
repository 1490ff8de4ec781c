// Stand-in for EfCore.GenericServices (no registry here serves it), written from its callers in this tree.
using Microsoft.EntityFrameworkCore;

namespace GenericServices;

public interface IReadOnlyCrudServicesAsync {
    /// <summary>An entity set, or for a DTO its linked entity set projected to the DTO; not tracked.</summary>
    IQueryable<T> ReadManyNoTracked<T>() where T : class;

    /// <summary>The DTO projected from the entity with these keys (null if there is none); not tracked.</summary>
    Task<T?> ReadSingleAsync<T>(params object[] keys) where T : class;

    /// <summary>The entity set filtered/ordered by query, projected to TDto; not tracked.</summary>
    IQueryable<TDto> ProjectFromEntityToDto<TEntity, TDto>(Func<IQueryable<TEntity>, IQueryable<TEntity>> query)
        where TEntity : class;
}

/// <summary>
/// Unlike the library's, this interface is no IStatusGeneric: it has no IsValid or Errors.
/// </summary>
public interface ICrudServicesAsync : IReadOnlyCrudServicesAsync {
    DbContext Context { get; }

    /// <summary>Maps the DTO to a new entity, saves it and returns the DTO holding the new key.</summary>
    Task<T> CreateAndSaveAsync<T>(T entityOrDto, string? ctorOrStaticMethodName = null) where T : class;

    /// <summary>Loads the linked entity (with its [IncludeWhenSave] collections), maps the DTO onto it and saves.</summary>
    Task UpdateAndSaveAsync<T>(T entityOrDto, string? methodName = null) where T : class;

    Task DeleteAndSaveAsync<TEntity>(params object[] keys) where TEntity : class;
}
