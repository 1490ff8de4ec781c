/*
 * Asks for the step choices within one creation stage while excluding the named steps. JSON
 * carries the stage's dictionary name rather than the enum.
 */
using CharacterData.data.dto.creationStep;
using CharacterData.data.enums;
using System.Text.Json.Serialization;

namespace CharacterManagementData.data.dto.creation;

public sealed class StandardAvailableStepChoicesRequest(CreationStage stageType, params string[] forbiddenSteps)
    : IAvailableStepChoicesRequest
{
    public string RestrictedStage { get; } = CreationStep.StagesDictionary[stageType];

    [JsonIgnore]
    public CreationStage StageType { get; } = stageType;

    public string[] ForbiddenSteps { get; } = forbiddenSteps;
}
