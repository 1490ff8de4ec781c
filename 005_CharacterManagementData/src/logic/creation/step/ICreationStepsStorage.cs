/*
 * Read access to the creation steps chosen so far: the chosen aptitudes, stage outputs, and the
 * label or name chosen for a set of stages. The extended interface also returns every chosen step
 * in the CreationStep form kept on the character.
 */
using CharacterManagementData.data.dto.creation;
using CharacterData.data.dto.creationStep;
using CharacterManagementData.data.dto.choiceResult;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.creation.step;

public interface ICreationStepsStorage
{
	IEnumerable<AptitudeBaseData> GetCurrentChosenAptitudes();
	/// <summary>
	/// Stages are passed as params, so a caller can name one or several stages in a single call.
	/// </summary>
	IChosenCreationStageOutput GetStandardCreationStageOutput(params CreationStage[] stages);
	IEnumerable<IChosenCreationStageOutput> GetAllStandardCreationStageOutputs();
	string GetChosenStepLabel(params CreationStage[] stages);
	string GetChosenStepName(params CreationStage[] stages);
	bool IsStepChosen(string stepName, params CreationStage[] stages);
}

public interface ICreationStepsStorageWithAllChoices : ICreationStepsStorage
{
	IReadOnlyList<CreationStep> GetAllChosenStepsToSaveInCharacter();
}
