// Stand-in for EfCore.GenericServices (no registry here serves it), written from its callers in this tree.
// The AutoMapper configuration of all registered DTOs: read (entity to DTO) and save (DTO to entity) mappings,
// each altered by the DTO's PerDtoConfig.
using System.Linq.Expressions;
using System.Reflection;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using GenericServices.Configuration;
using GenericServices.PublicButHidden;

namespace GenericServices.Setup.Internal;

internal sealed class WrappedConfigAndMapper : IWrappedConfigAndMapper {
    private readonly Dictionary<Type, PerDtoConfig> _configs;

    public WrappedConfigAndMapper(IReadOnlyDictionary<Type, PerDtoConfig> configs) {
        _configs = configs.ToDictionary(pair => pair.Key, pair => pair.Value);
        // AutoMapper 10 can't project an entity's collection into a DTO's constructor parameter (the later versions
        // the DTOs were written for can): each such parameter is given a Select over the entity's collection with
        // the item's own projection, taken from the configuration built so far (rounds for items that need it too).
        var constructorCollections = _configs.Keys.ToDictionary(dto => dto, _ => new Dictionary<string, LambdaExpression>());
        MapperConfiguration configuration;
        int found;
        do {
            found = constructorCollections.Values.Sum(parameters => parameters.Count);
            configuration = new MapperConfiguration(expression => {
                expression.Mappers.Insert(0, new EqualityCollectionMapper());
                foreach (var config in _configs) {
                    config.Value.AddMappings(expression, constructorCollections[config.Key]);
                }
            });
            foreach (var parameters in constructorCollections) {
                AddConstructorCollections(configuration, parameters.Key, parameters.Value);
            }
        } while (constructorCollections.Values.Sum(parameters => parameters.Count) > found);
        Mapper = configuration.CreateMapper();
    }

    public IMapper Mapper { get; }

    private static void AddConstructorCollections(IConfigurationProvider configuration, Type dtoType,
        Dictionary<string, LambdaExpression> parameters) {
        var entityType = LinkedEntity.Of(dtoType);
        var constructor = dtoType.GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
            .OrderByDescending(c => c.GetParameters().Length).FirstOrDefault();
        foreach (var parameter in constructor?.GetParameters() ?? Array.Empty<ParameterInfo>()) {
            var source = entityType.GetProperty(parameter.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            var item = EqualityCollectionMapper.ItemType(parameter.ParameterType, typeof(IEnumerable<>));
            var sourceItem = source is null ? null : EqualityCollectionMapper.ItemType(source.PropertyType, typeof(IEnumerable<>));
            if (parameters.ContainsKey(parameter.Name) || parameter.ParameterType == typeof(string) || item is null
                || sourceItem is null || !parameter.ParameterType.IsAssignableFrom(typeof(List<>).MakeGenericType(item))) {
                continue;
            }
            var entity = Expression.Parameter(entityType, "entity");
            Expression items = Expression.Property(entity, source!);
            if (!item.IsAssignableFrom(sourceItem)) {
                LambdaExpression projection;
                try {
                    var projected = Array.CreateInstance(sourceItem, 0).AsQueryable().ProjectTo(item, configuration).Expression;
                    projection = (LambdaExpression)((UnaryExpression)((MethodCallExpression)projected).Arguments[1]).Operand;
                } catch (Exception exception) when (exception is AutoMapperMappingException or InvalidOperationException or ArgumentException) {
                    continue; // the item needs this too: next round
                }
                items = Expression.Call(typeof(Enumerable), nameof(Enumerable.Select), new[] { sourceItem, item }, items, projection);
            }
            parameters[parameter.Name] = Expression.Lambda(
                Expression.Call(typeof(Enumerable), nameof(Enumerable.ToList), new[] { item }, items), entity);
        }
    }

    public PerDtoConfig? FindConfig(Type dtoType) => _configs.TryGetValue(dtoType, out var config) ? config : null;
}
