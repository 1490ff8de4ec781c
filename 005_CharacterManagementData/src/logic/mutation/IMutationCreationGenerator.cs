/*
 * Generates mutations for a created character and exposes a single-mutation generator.
 */
using CharacterManagementData.data.dto.character;
using CharacterData.data.dto.trait;

namespace CharacterManagementData.logic.mutation;

public interface IMutationCreationGenerator<TraitDto>
	where TraitDto : ExtendedCharacterTrait
{
	ISingleMutationGenerator SingleMutationGenerator { get; }
	void Generate(CreatedCharacter<TraitDto> character);
}
