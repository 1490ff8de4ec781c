/*
 * Read-only lookup of a character's power by name.
 */
using CharacterData.data.dto.power;

namespace CharacterManagementData.logic.power;

public interface IReadOnlyCharacterPowerAdapter
{
	IReadOnlyCharacterPower GetCharacterPowerByName(string name);
}
