/*
 * Looks up one of a character's psychic powers by exact name.
 */
using CharacterData.data.dto.character.interfaces.power;
using CharacterData.data.dto.power;

namespace CharacterManagementData.logic;

public static class CharacterWithPowersExtensions
{
    /// <summary>
    /// SingleOrDefault returns default when no power matches and throws when two or more powers
    /// share the name.
    /// </summary>
    public static PowerDto? GetPsychicPowerByName<PowerDto>(this ICharacterWithNamesAndReadablePowers<PowerDto> character, string name)
        where PowerDto : IReadOnlyCharacterPowerWithName
        => character.Powers.SingleOrDefault(p => p.Name == name);
}
