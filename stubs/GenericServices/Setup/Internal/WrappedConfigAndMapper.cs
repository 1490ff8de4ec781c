// Stand-in for EfCore.GenericServices (no registry here serves it), written from its callers in this tree.
// The AutoMapper configuration of all registered DTOs: read (entity to DTO) and save (DTO to entity) mappings,
// each altered by the DTO's PerDtoConfig.
using AutoMapper;
using GenericServices.Configuration;
using GenericServices.PublicButHidden;

namespace GenericServices.Setup.Internal;

internal sealed class WrappedConfigAndMapper : IWrappedConfigAndMapper {
    private readonly Dictionary<Type, PerDtoConfig> _configs;

    public WrappedConfigAndMapper(IReadOnlyDictionary<Type, PerDtoConfig> configs) {
        _configs = configs.ToDictionary(pair => pair.Key, pair => pair.Value);
        Mapper = new MapperConfiguration(configuration => {
            configuration.Mappers.Insert(0, new EqualityCollectionMapper());
            foreach (var config in _configs.Values) {
                config.AddMappings(configuration);
            }
        }).CreateMapper();
    }

    public IMapper Mapper { get; }

    public PerDtoConfig? FindConfig(Type dtoType) => _configs.TryGetValue(dtoType, out var config) ? config : null;
}
