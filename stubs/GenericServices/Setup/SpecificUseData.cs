// Stand-in for EfCore.GenericServices (no registry here serves it), written from its callers in this tree.
using System.Reflection;
using GenericServices.Configuration;
using GenericServices.PublicButHidden;
using GenericServices.Setup.Internal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;

namespace GenericServices.Setup;

/// <summary>The DTOs registered for one DbContext model, and the mapping configuration built from them.</summary>
public sealed class SpecificUseData {
    /// <summary>
    /// AddDto stores each DTO's PerDtoConfig (its own or the default) if its entity is in the
    /// model, and clears the cached mapper so ConfigAndMapper rebuilds it.
    /// </summary>
    private readonly IModel _model;
    private readonly Dictionary<Type, PerDtoConfig> _dtoConfigs = new();
    private IWrappedConfigAndMapper? _configAndMapper;

    internal SpecificUseData(IModel model) => _model = model;

    public IWrappedConfigAndMapper ConfigAndMapper => _configAndMapper ??= new WrappedConfigAndMapper(_dtoConfigs);

    internal void AddDto(Type dtoType) {
        var entityType = LinkedEntity.Of(dtoType);
        if (_model.FindEntityType(entityType) is null) {
            throw new InvalidOperationException($"{dtoType.Name} links to {entityType.Name}, which is not in the DbContext.");
        }
        var configType = typeof(PerDtoConfig<,>).MakeGenericType(dtoType, entityType);
        var ownConfig = dtoType.Assembly.GetTypes()
            .FirstOrDefault(type => !type.IsAbstract && !type.ContainsGenericParameters && configType.IsAssignableFrom(type));
        _dtoConfigs[dtoType] = (PerDtoConfig)Activator.CreateInstance(
            ownConfig ?? typeof(DefaultPerDtoConfig<,>).MakeGenericType(dtoType, entityType), nonPublic: true);
        _configAndMapper = null;
    }
}
