/*
 * Works out which powers a character can see and builds character power DTOs from them, with
 * subclasses choosing the DTO in GetCharacterPower. The visible list is queried on first use and
 * cached per instance; UpdateVisiblePowers swaps in another character and reloads at once, so
 * later name lookups use the new list.
 */
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.power;
using CharacterData.data.entities.power;
using CharacterManagementData.io.power;
using GenericServices;

namespace CharacterManagementData.io.database.power;

public abstract class PowerDatabaseSource<PowerDto, CharacterPowerDto> :
    ICharacterPowerSource<PowerDto, CharacterPowerDto>,
    IPowerSource<PowerDto>
    where PowerDto : StandalonePower
    where CharacterPowerDto : class, ICharacterPower
{
    private readonly IReadOnlyCrudServicesAsync _databaseService;

    private IReadOnlyList<PowerDto>? _allVisiblePowers;
    /// <summary>
    /// Not readonly because UpdateVisiblePowers replaces it; RetrievieVisiblePowers reads it for
    /// the id and active sets.
    /// </summary>
    ICharacterWithAllActivePowerSets _character;

    protected PowerDatabaseSource(IReadOnlyCrudServicesAsync databaseService, ICharacterWithAllActivePowerSets character)
    {
        _databaseService = databaseService;
        _character = character;
    }

    public IReadOnlyList<PowerDto> GetAllVisiblePowers() => _allVisiblePowers ??= RetrievieVisiblePowers();

    protected void UpdateVisiblePowers(ICharacterWithAllActivePowerSets character)
    {
        _character = character;
        _allVisiblePowers = RetrievieVisiblePowers();
    }


    private List<PowerDto> RetrievieVisiblePowers()
    {
        var characterId = _character.Id;
        var activePowerSetNames = _character.GetAllActivePowerSets();
        // A power is visible when this character holds it with howMany above zero, or when any of
        // its sets is among the character's active power sets.
        var visiblePowers = _databaseService.ProjectFromEntityToDto<PowerEntity, PowerDto>(powerQuery =>
            powerQuery.Where(p => (p.CharacterPowers.SingleOrDefault(pp => pp.characterId == characterId) != null
                                   && p.CharacterPowers.Single(pp => pp.characterId == characterId).howMany > 0) ||
                                  p.Sets.Any(s => activePowerSetNames.Contains(s.name)))).ToList();

        return visiblePowers;
    }

    public CharacterPowerDto GetCharacterPowerByName(string name)
    {
        // Single throws if the name is not among the visible powers or appears twice.
        var originalPower = GetAllVisiblePowers().Single(p => p.Name == name);

        return GetCharacterPower(originalPower);
    }

    protected abstract CharacterPowerDto GetCharacterPower(PowerDto originalPower);
}
