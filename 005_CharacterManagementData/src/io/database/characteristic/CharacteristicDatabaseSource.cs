/*
 * Serves characteristics with their aptitudes from a static, Id-ordered list that is loaded once
 * through the read-only CRUD service and shared by all instances.
 */
using CharacterManagementData.data.dto.characteristic;
using CharacterManagementData.io.characteristic;
using GenericServices;

namespace CharacterManagementData.io.database.characteristic;

public sealed class CharacteristicDatabaseSource : ICharacteristicSource
{
    private static IReadOnlyList<StandaloneCharacteristicWithAptitudes>? _allCharacteristics;
    private readonly IReadOnlyCrudServicesAsync _databaseService;

    public CharacteristicDatabaseSource(IReadOnlyCrudServicesAsync databaseService) => _databaseService = databaseService;

    public IReadOnlyList<StandaloneCharacteristicWithAptitudes> GetAllCharacteristics(bool withInfluence)
    {
        _allCharacteristics ??= _databaseService.ReadManyNoTracked<StandaloneCharacteristicWithAptitudes>()
            .OrderBy(characteristic => characteristic.Id).ToList();

        // Keeps the first ten by Id when influence is wanted, else nine, which drops the tenth;
        // each call returns a fresh list.
        return _allCharacteristics.Take(withInfluence ? 10 : 9).ToList();
    }
}
