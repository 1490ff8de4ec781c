using CharacterData.data.entities.power;
using CharacterData.data.mappings;
using WH40kCharacterManager.data.dto.power;

namespace WH40kCharacterManager.data.mappings.power;

/// <summary>
/// Closes the generic saving mapping over the extended power DTO and its power entity, with no
/// added members.
/// </summary>
public sealed class ExtendedCharacterPowerMapping
    : SavingMapping<ExtendedCharacterPower, CharacterPowerEntity>;
