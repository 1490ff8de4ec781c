/*
 * Aptitude generation contract for character creation, where AptitudeDto must be a reference type.
 * GenerateCharacterAptitudesAsync returns a list of aptitude base data arrays. That list has the
 * same shape as the choiceAptitudes parameter of HandleChoiceAptitudes. Mandatory aptitudes go
 * through a separate asynchronous handler.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character.interfaces.aptitude;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.aptitude;

public interface IAptitudeGenerator<AptitudeDto>
	where AptitudeDto : class, ICharacterAptitude
{
	Task<IReadOnlyList<AptitudeBaseData[]>> GenerateCharacterAptitudesAsync(
		ICharacterWithEditableAptitudes<AptitudeDto> character, ICreationStepsStorage creationStepsStorage);

	void HandleChoiceAptitudes(ICharacterWithEditableAptitudes<AptitudeDto> character, IReadOnlyList<AptitudeBaseData[]>  choiceAptitudes);
	Task HandleMandatoryAptitudesAsync(ICharacterWithEditableAptitudes<AptitudeDto> characterAptitudeAdapter,
		IAptitudesToHandle resultsSet);
}
