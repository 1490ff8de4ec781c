using CharacterData.data.enums;

namespace CharacterManagementData.data.dto.creation;

/// <summary>
/// Asks for the steps that can be chosen at a stage, without the forbidden ones.
/// </summary>
public interface IAvailableStepChoicesRequest
{
    CreationStage StageType { get; }

    string[] ForbiddenSteps { get; }
}
