/*
 * Holds a creation stage's name, looked up from the stage enum, and an OptionalAndUpToTwo flag
 * that defaults to false.
 */
using CharacterData.data.dto.creationStep;
using CharacterData.data.enums;

namespace CharacterManagementData.data.dto.creation;

public sealed class StandardCreationStageData(CreationStage stage, bool optionalAndUpToTwo = false)
{
    public string Stage { get; } = CreationStep.StagesDictionary[stage];

    public bool OptionalAndUpToTwo { get; } = optionalAndUpToTwo;
}
