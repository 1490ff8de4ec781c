/*
 * Generates characteristics in place on a character whose characteristics are editable.
 */
using CharacterManagementData.data.dto.character;

namespace CharacterManagementData.logic.characteristics;

public interface ICharacteristicsGenerator
{
	void Generate(ICharacterWithEditableCharacteristics character);
}
