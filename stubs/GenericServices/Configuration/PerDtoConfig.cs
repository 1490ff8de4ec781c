// Stand-in for EfCore.GenericServices (no registry here serves it), written from its callers in this tree.
using System.ComponentModel;
using System.Reflection;
using AutoMapper;

namespace GenericServices.Configuration;

public abstract class PerDtoConfig {
    /// <summary>"AutoMapper" (or null): updates map the DTO onto the loaded entity.</summary>
    public virtual string? UpdateMethod => null;

    /// <summary>true: the added/changed entities are checked with their DataAnnotations before saving.</summary>
    public virtual bool? UseSaveChangesWithValidation => null;

    internal abstract void AddMappings(IMapperConfigurationExpression configuration);
}

/// <summary>Derive from it beside TDto (same assembly): it is found and applied when TDto is registered.</summary>
public abstract class PerDtoConfig<TDto, TEntity> : PerDtoConfig {
    public virtual Action<IMappingExpression<TEntity, TDto>>? AlterReadMapping => null;

    public virtual Action<IMappingExpression<TDto, TEntity>>? AlterSaveMapping => null;

    internal sealed override void AddMappings(IMapperConfigurationExpression configuration) {
        var readMapping = configuration.CreateMap<TEntity, TDto>();
        AlterReadMapping?.Invoke(readMapping);

        var saveMapping = configuration.CreateMap<TDto, TEntity>();
        // DTO properties marked [ReadOnly(true)] (e.g. the key) are never written into the entity
        foreach (var property in typeof(TDto).GetProperties()) {
            var entityProperty = typeof(TEntity).GetProperty(property.Name,
                BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (entityProperty is not null && property.GetCustomAttribute<ReadOnlyAttribute>()?.IsReadOnly == true) {
                saveMapping.ForMember(entityProperty.Name, member => member.Ignore());
            }
        }
        AlterSaveMapping?.Invoke(saveMapping);
    }
}

internal sealed class DefaultPerDtoConfig<TDto, TEntity> : PerDtoConfig<TDto, TEntity> {
}
