/*
 * Asynchronously generates a created character and returns a list of choice-only result sets.
 */
using CharacterData.data.dto.trait;
using CharacterManagementData.data.dto.character;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.creation;

public interface ICharacterGenerator<TraitDto>
	where TraitDto : ExtendedCharacterTrait
{
	Task<IReadOnlyList<ChoiceResultsChoicesOnlySet>> GenerateCharacterAsync(CreatedCharacter<TraitDto> character);
}
