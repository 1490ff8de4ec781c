/*
 * Power lookup contracts. The base source lists visible powers, and the character source adds a
 * lookup by name that returns the character's power DTO. Both type parameters are covariant.
 */
using CharacterData.data.dto.power;

namespace CharacterManagementData.io.power;

public interface ICharacterPowerSource<out PowerDto, out CharacterPowerDto>: IPowerSource<PowerDto>
	where PowerDto : StandalonePower
	where CharacterPowerDto : ICharacterPower
{
	CharacterPowerDto GetCharacterPowerByName(string name);
}

public interface IPowerSource<out PowerDto>
	where PowerDto : StandalonePower
{
	IReadOnlyList<PowerDto> GetAllVisiblePowers();
}
