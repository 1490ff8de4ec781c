/*
 * Generates traits on a created character using the creation step storage, for any trait DTO
 * derived from ExtendedCharacterTrait.
 */
using CharacterData.data.dto.trait;
using CharacterManagementData.data.dto.character;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.trait;

public interface ITraitGenerator<TraitDto>
	where TraitDto : ExtendedCharacterTrait
{
	void Generate(CreatedCharacter<TraitDto> character, ICreationStepsStorage creationStepsStorage);
}
