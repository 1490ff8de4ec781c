/*
 * Read contract for a character's powers: the full list plus lookup of one entry by id.
 */
using CharacterData.data.dto.power;

namespace CharacterData.data.dto.character.interfaces.power;

public interface ICharacterWithReadablePowers<out PowerDto> 
    where PowerDto : IReadOnlyCharacterPower
{
    IReadOnlyList<PowerDto> Powers { get; }
    PowerDto GetPowerById(long id);
}
