/*
 * Describes one creation type. It returns the type's base data, name and label. It also builds the
 * per-type parts: a single-mutation generator factory, an elite advance generator, an activation
 * manager and a psyker advance factory.
 */
using CharacterManagementData.logic.mutation.factories;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.logic.elite;
using CharacterManagementData.logic.activation;
using CharacterData.data.dto.trait;

namespace CharacterManagementData.logic.creation.builder;

public interface ICreationTypeBuilder
{
	CreationTypeFullBaseData GetCreationTypeFullBaseData();
	CreationTypeBaseData GetCreationTypeBaseData();
	string GetTypeName();
	string BuildLabel();

	ISingleMutationGeneratorFactory BuildSingleMutationGeneratorFactory();

	/// <summary>
	/// Generic per call, so one builder can produce elite advance generators for any trait type
	/// derived from ExtendedCharacterTrait.
	/// </summary>
	EliteAdvanceGenerator<TraitDto>
		BuildEliteAdvanceGenerator<TraitDto>(AdvanceGeneratorContext<TraitDto> advanceGeneratorContext)
		where TraitDto : ExtendedCharacterTrait;

	IActivationManager BuildActivationManager();
	IPsykerAdvanceFactory BuildPsykerFactory();
}
