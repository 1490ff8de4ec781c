// Stand-in for EfCore.GenericServices (no registry here serves it), written from its callers in this tree.
// Reads project entity sets to DTOs (AutoMapper ProjectTo); creates map a DTO to a new entity; updates load the
// entity with its [IncludeWhenSave] collections and map the DTO onto it; all through EF Core.
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.ExceptionServices;
using GenericServices.Setup.Internal;
using Microsoft.EntityFrameworkCore;

namespace GenericServices.PublicButHidden;

public class CrudServicesAsync : ICrudServicesAsync {
    private const string AutoMapperUpdate = "AutoMapper";
    private readonly IWrappedConfigAndMapper _configAndMapper;

    public CrudServicesAsync(DbContext context, IWrappedConfigAndMapper configAndMapper) {
        Context = context;
        _configAndMapper = configAndMapper;
    }

    public DbContext Context { get; }

    public IQueryable<T> ReadManyNoTracked<T>() where T : class =>
        Context.Model.FindEntityType(typeof(T)) is not null
            ? Context.Set<T>().AsNoTracking()
            : (IQueryable<T>)CallForDto(nameof(ProjectAll), typeof(T))!;

    public async Task<T?> ReadSingleAsync<T>(params object[] keys) where T : class =>
        (T?)await (Task<object?>)CallForDto(nameof(ReadSingleDto), typeof(T), new object[] { keys })!;

    public IQueryable<TDto> ProjectFromEntityToDto<TEntity, TDto>(Func<IQueryable<TEntity>, IQueryable<TEntity>> query)
        where TEntity : class =>
        _configAndMapper.Mapper.ProjectTo<TDto>(query(Context.Set<TEntity>().AsNoTracking()));

    public async Task<T> CreateAndSaveAsync<T>(T entityOrDto, string? ctorOrStaticMethodName = null) where T : class {
        if (ctorOrStaticMethodName is not null) {
            // Creating through a named constructor or static method throws in this stub, unlike
            // EfCore.GenericServices, which calls that method to build the entity.
            throw new NotSupportedException("Only creation through AutoMapper is supported.");
        }
        var entity = _configAndMapper.Mapper.Map(entityOrDto, typeof(T), LinkedEntity.Of(typeof(T)));
        Context.Add(entity);
        await SaveAsync(typeof(T));
        var entry = Context.Entry(entity);
        foreach (var key in entry.Metadata.FindPrimaryKey().Properties) {
            // the new key goes back into the DTO where it has a settable property for it
            var dtoKey = typeof(T).GetProperty(key.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (dtoKey?.CanWrite == true) {
                dtoKey.SetValue(entityOrDto, Convert.ChangeType(entry.Property(key.Name).CurrentValue, dtoKey.PropertyType));
            }
        }
        return entityOrDto;
    }

    public async Task UpdateAndSaveAsync<T>(T entityOrDto, string? methodName = null) where T : class {
        methodName ??= _configAndMapper.FindConfig(typeof(T))?.UpdateMethod ?? AutoMapperUpdate;
        // Likewise, an update through an entity method throws here, where the library would call
        // that method on the loaded entity.
        if (methodName != AutoMapperUpdate) {
            throw new NotSupportedException($"Only updates through AutoMapper are supported, not '{methodName}'.");
        }
        var entityType = LinkedEntity.Of(typeof(T));
        var entity = CallForDto(nameof(LoadForUpdate), typeof(T), entityOrDto)
                     ?? throw new InvalidOperationException($"No {entityType.Name} has the key of this {typeof(T).Name}.");
        _configAndMapper.Mapper.Map(entityOrDto, entity, typeof(T), entityType);
        await SaveAsync(typeof(T));
    }

    public async Task DeleteAndSaveAsync<TEntity>(params object[] keys) where TEntity : class {
        // the [IncludeWhenSave] collections are loaded so that they are deleted with the entity
        var entity = LoadWithSavedCollections<TEntity>(keys);
        // A missing entity is skipped silently here, where the library records an error in its
        // status.
        if (entity is not null) {
            Context.Remove(entity);
            await Context.SaveChangesAsync();
        }
    }

    private IQueryable<TDto> ProjectAll<TDto, TEntity>() where TEntity : class =>
        ProjectFromEntityToDto<TEntity, TDto>(query => query);

    private object? LoadForUpdate<TDto, TEntity>(TDto dto) where TEntity : class =>
        LoadWithSavedCollections<TEntity>(Context.Model.FindEntityType(typeof(TEntity)).FindPrimaryKey().Properties
            .Select(key => KeyOfDto(typeof(TDto), key.Name).GetValue(dto)).ToArray());

    // EF Core 3.1 reads all collections of a query in one statement joining them, its rows the product of their sizes:
    // each [IncludeWhenSave] path is loaded by a query of its own, the context puts the tracked entities together
    private TEntity? LoadWithSavedCollections<TEntity>(object?[] keyValues) where TEntity : class {
        foreach (var path in IncludeWhenSavePaths(typeof(TEntity), "", new HashSet<Type>())) {
            Context.Set<TEntity>().Include(path).Where(SameKey<TEntity>(keyValues)).Load();
        }
        return Context.Set<TEntity>().SingleOrDefault(SameKey<TEntity>(keyValues));
    }

    // so too a DTO: it is read without its collection members, then each of them by a query of its own
    private async Task<object?> ReadSingleDto<TDto, TEntity>(object[] keys) where TEntity : class {
        var entities = Context.Set<TEntity>().AsNoTracking().Where(SameKey<TEntity>(keys));
        var projection = (LambdaExpression)((UnaryExpression)((MethodCallExpression)_configAndMapper.Mapper.ProjectTo<TDto>(entities)
            .Expression).Arguments[1]).Operand;
        var dto = (MemberInitExpression)projection.Body;
        var collections = dto.Bindings.OfType<MemberAssignment>()
            .Where(b => b.Expression.Type != typeof(string) && typeof(IEnumerable).IsAssignableFrom(b.Expression.Type)).ToList();
        var read = await entities.Select(Expression.Lambda<Func<TEntity, TDto>>(
            dto.Update(dto.NewExpression, dto.Bindings.Except(collections)), projection.Parameters)).SingleOrDefaultAsync();
        foreach (var collection in read is null ? [] : collections) {
            ((PropertyInfo)collection.Member).SetValue(read, await entities.Select(
                Expression.Lambda<Func<TEntity, object>>(collection.Expression, projection.Parameters)).SingleAsync());
        }
        return read;
    }

    private Expression<Func<TEntity, bool>> SameKey<TEntity>(object?[] keyValues) {
        var entity = Expression.Parameter(typeof(TEntity), "entity");
        Expression? sameKey = null;
        var keys = Context.Model.FindEntityType(typeof(TEntity)).FindPrimaryKey().Properties;
        for (var i = 0; i < keys.Count; i++) {
            var equal = Expression.Equal(
                Expression.Call(typeof(EF), nameof(EF.Property), new[] { keys[i].ClrType }, entity, Expression.Constant(keys[i].Name)),
                Expression.Constant(Convert.ChangeType(keyValues[i], keys[i].ClrType), keys[i].ClrType));
            sameKey = sameKey is null ? equal : Expression.AndAlso(sameKey, equal);
        }
        return Expression.Lambda<Func<TEntity, bool>>(sameKey!, entity);
    }

    private static IEnumerable<string> IncludeWhenSavePaths(Type entityType, string prefix, HashSet<Type> onPath) {
        if (!onPath.Add(entityType)) {
            yield break;
        }
        foreach (var navigation in entityType.GetProperties().Where(p => p.IsDefined(typeof(IncludeWhenSaveAttribute)))) {
            yield return prefix + navigation.Name;
            var itemType = navigation.PropertyType.IsGenericType
                ? navigation.PropertyType.GetGenericArguments()[0]
                : navigation.PropertyType;
            foreach (var path in IncludeWhenSavePaths(itemType, prefix + navigation.Name + ".", onPath)) {
                yield return path;
            }
        }
        onPath.Remove(entityType);
    }

    private static PropertyInfo KeyOfDto(Type dtoType, string keyName) =>
        dtoType.GetProperty(keyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)
        ?? throw new InvalidOperationException($"{dtoType.Name} has no property for the key {keyName}.");

    private async Task SaveAsync(Type dtoType) {
        if (_configAndMapper.FindConfig(dtoType)?.UseSaveChangesWithValidation == true) {
            foreach (var entry in Context.ChangeTracker.Entries()
                         .Where(e => e.State is EntityState.Added or EntityState.Modified)) {
                // An invalid entity throws a ValidationException here, whereas the library adds
                // the validation errors to its status and does not save.
                Validator.ValidateObject(entry.Entity, new ValidationContext(entry.Entity), validateAllProperties: true);
            }
        }
        await Context.SaveChangesAsync();
    }

    private object? CallForDto(string methodName, Type dtoType, params object?[] arguments) {
        try {
            return typeof(CrudServicesAsync).GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Instance)!
                .MakeGenericMethod(dtoType, LinkedEntity.Of(dtoType)).Invoke(this, arguments);
        } catch (TargetInvocationException exception) when (exception.InnerException is not null) {
            ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
            throw;
        }
    }
}
