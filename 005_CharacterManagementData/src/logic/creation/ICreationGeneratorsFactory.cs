/*
 * Builds the generators for one creation type from a type builder, the type's full base data, the
 * creation step storage and the data sources. The characteristics generator type must derive from
 * CharacteristicsGenerator, and the trait DTO must derive from ExtendedCharacterTrait. Both type
 * arguments carry through into the returned CreationGenerators.
 */
using CharacterManagementData.logic.characteristics;
using CharacterManagementData.logic.creation.builder;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.logic.creation.step;
using CharacterManagerService.infrastructure;
using CharacterData.data.dto.trait;

namespace CharacterManagementData.logic.creation;

public interface ICreationGeneratorsFactory<CharacteristicsGeneratorType, TraitDto>
	where CharacteristicsGeneratorType : CharacteristicsGenerator
	where TraitDto : ExtendedCharacterTrait
{
	CreationGenerators<CharacteristicsGeneratorType, TraitDto> GetGenerators(
		ICreationTypeBuilder creationTypeBuilder,
		CreationTypeFullBaseData creationTypeBaseData,
		ICreationStepsStorage creationStepsStorage,
		CreationDataSources<TraitDto> dataSources);
}
