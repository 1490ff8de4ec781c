/*
 * Narrows readable powers to DTOs with names and declares nothing of its own.
 */
using CharacterData.data.dto.power;

namespace CharacterData.data.dto.character.interfaces.power;

public interface ICharacterWithNamesAndReadablePowers<out PowerDto> : ICharacterWithReadablePowers<PowerDto>
    where PowerDto : IReadOnlyCharacterPowerWithName
{
}
