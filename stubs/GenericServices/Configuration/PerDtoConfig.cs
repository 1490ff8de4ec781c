// Stand-in for EfCore.GenericServices (no registry here serves it), written from its callers in this tree.
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using AutoMapper;

namespace GenericServices.Configuration;

public abstract class PerDtoConfig {
    /// <summary>"AutoMapper" (or null): updates map the DTO onto the loaded entity.</summary>
    public virtual string? UpdateMethod => null;

    /// <summary>true: the added/changed entities are checked with their DataAnnotations before saving.</summary>
    public virtual bool? UseSaveChangesWithValidation => null;

    internal abstract void AddMappings(IMapperConfigurationExpression configuration,
        IReadOnlyDictionary<string, LambdaExpression> constructorCollections);
}

/// <summary>Derive from it beside TDto (same assembly): it is found and applied when TDto is registered.</summary>
public abstract class PerDtoConfig<TDto, TEntity> : PerDtoConfig {
    public virtual Action<IMappingExpression<TEntity, TDto>>? AlterReadMapping => null;

    public virtual Action<IMappingExpression<TDto, TEntity>>? AlterSaveMapping => null;

    internal sealed override void AddMappings(IMapperConfigurationExpression configuration,
        IReadOnlyDictionary<string, LambdaExpression> constructorCollections) {
        var readMapping = configuration.CreateMap<TEntity, TDto>();
        foreach (var parameter in constructorCollections) {
            readMapping.ForCtorParam(parameter.Key, options => MapFrom.MakeGenericMethod(parameter.Value.ReturnType)
                .Invoke(options, new object[] { parameter.Value }));
        }
        AlterReadMapping?.Invoke(readMapping);

        var saveMapping = configuration.CreateMap<TDto, TEntity>();
        // DTO properties marked [ReadOnly(true)] fill a new entity but don't change one already stored:
        // they are written only where the entity's property still holds its default value
        foreach (var property in typeof(TDto).GetProperties()) {
            var entityProperty = typeof(TEntity).GetProperty(property.Name,
                BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (entityProperty is not null && property.GetCustomAttribute<ReadOnlyAttribute>()?.IsReadOnly == true) {
                saveMapping.ForMember(entityProperty.Name,
                    member => member.Condition((_, _, _, entityValue) => IsDefault(entityValue)));
            }
        }
        AlterSaveMapping?.Invoke(saveMapping);
    }

    private static readonly MethodInfo MapFrom = typeof(ICtorParamConfigurationExpression<TEntity>).GetMethods()
        .Single(method => method.Name == nameof(ICtorParamConfigurationExpression<TEntity>.MapFrom)
                          && method.GetParameters()[0].ParameterType.IsSubclassOf(typeof(LambdaExpression)));

    private static bool IsDefault(object? value) =>
        value is null || (value.GetType().IsValueType && value.Equals(Activator.CreateInstance(value.GetType())));
}

internal sealed class DefaultPerDtoConfig<TDto, TEntity> : PerDtoConfig<TDto, TEntity> {
}
