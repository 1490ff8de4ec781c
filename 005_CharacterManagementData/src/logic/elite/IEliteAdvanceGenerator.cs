/*
 * Asynchronously runs elite advance generation for a created character and returns a list of
 * choice-only result sets.
 */
using CharacterData.data.dto.trait;
using CharacterManagementData.data.dto.character;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.elite;

public interface IEliteAdvanceGenerator<TraitDto> 
	where TraitDto : ExtendedCharacterTrait
{
	Task< IReadOnlyList<ChoiceResultsChoicesOnlySet>> GenerateAsync(CreatedCharacter<TraitDto> character);
}
