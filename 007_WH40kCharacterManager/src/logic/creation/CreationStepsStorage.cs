/*
 * Adds an event to the shared library's steps storage and raises it from the base class's stage
 * update hook.
 */
using System.Collections.Immutable;
using CharacterData.data.enums;

namespace WH40kCharacterManager.logic.creation;

public sealed class CreationStepsStorage : CharacterManagementData.logic.creation.step.CreationStepsStorage, ICreationStepsStorage
{
    public CreationStepsStorage(ImmutableList<CreationStage> expectedStagesInOrder) : base(expectedStagesInOrder)
    {
    }

    public event EventHandler<CreationStage>? CreationStageUpdated;

    /// <summary>
    /// Receives every stage update the base storage reports.
    /// </summary>
    protected override void OnCreationStageUpdated(CreationStage stage) => CreationStageUpdated?.Invoke(this, stage);
}
