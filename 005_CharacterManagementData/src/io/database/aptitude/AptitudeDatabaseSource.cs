/*
 * Reads aptitudes through the read-only CRUD service and turns them into character aptitude DTOs,
 * whose concrete type each subclass picks in GetCharacterAptitude. Lookups by type or id go
 * through a lazily filled, Id-ordered cached list, while available characteristic aptitudes are
 * queried fresh on every call.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.entities;
using CharacterData.data.enums;
using CharacterManagementData.io.aptitude;
using GenericServices;
using Microsoft.EntityFrameworkCore;

namespace CharacterManagementData.io.database.aptitude;

public abstract class AptitudeDatabaseSource<AptitudeDto> : ICharacterAptitudeSource<AptitudeDto>, IAptitudeSource
    where AptitudeDto : ICharacterAptitude
{
    /// <summary>
    /// Static, so each closed AptitudeDto type gets one list shared by all its instances; the first
    /// caller's service fills it, and later instances never re-query.
    /// </summary>
    private static IReadOnlyList<StandaloneAptitude>? _allAptitudes;
    private readonly IReadOnlyCrudServicesAsync _databaseService;

    protected AptitudeDatabaseSource(IReadOnlyCrudServicesAsync databaseService) => _databaseService = databaseService;

    public IReadOnlyList<StandaloneAptitude> GetAllAptitudes() =>
        _allAptitudes ??= _databaseService.ReadManyNoTracked<StandaloneAptitude>().OrderBy(a => a.Id).ToList();

    protected abstract AptitudeDto GetCharacterAptitude(StandaloneAptitude original);

    public AptitudeDto GetCharacterAptitudeByType(AptitudeType type)
    {
        var aptitudeName = StandaloneAptitude.AptitudeDictionary[type];
        // Single throws unless exactly one cached aptitude has the name the dictionary maps the
        // type to.
        var original = GetAllAptitudes().Single(a => a.Name == aptitudeName);
        return GetCharacterAptitude(original);
    }

    public AptitudeType GetAptitudeTypeById(long id)
    {
        return GetAllAptitudes().Where(aptitude => aptitude.Id == id).Select(aptitude => aptitude.Type).Single();
    }

    /// <summary>
    /// Filtering and name sorting run in the query; the names are then parsed into AptitudeType
    /// values in memory, keeping alphabetical order.
    /// </summary>
    public async Task<IReadOnlyList<AptitudeType>> GetAvailableCharacteristicAptitudesAsync(
        IEnumerable<long> forbiddenAptitudeIds) =>
        (await _databaseService.ReadManyNoTracked<AptitudeEntity>()
            .Where(aptitude => aptitude.isCharacteristicBased && !forbiddenAptitudeIds.Contains(aptitude.id))
            .Select(aptitude => aptitude.name)
            .OrderBy(name => name)
            .ToListAsync())
        .Select(StandaloneAptitude.ParseAptitudeName)
        .ToArray();
}
