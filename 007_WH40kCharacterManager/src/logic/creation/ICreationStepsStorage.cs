/*
 * Extends the data library's creation steps storage with a stage-updated event and a setter that
 * stores a standard stage output for a given stage.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.creation;

namespace WH40kCharacterManager.logic.creation;

public interface ICreationStepsStorage : CharacterManagementData.logic.creation.step.ICreationStepsStorage
{
    event EventHandler<CreationStage> CreationStageUpdated;
    void SetStandardCreationStageOutput(IChosenCreationStageOutput stageOutput, CreationStage stage);
}
