/*
 * The state of a loaded character that has not been activated yet. Saving fixes its current values
 * as its minimums, activates it in the repository with its creation base data, and reloads it, so
 * the returned state is whatever reload gives for the now active character. CharacterContext runs
 * the returned PostCharacterActivationHandler only after storing that new state.
 */
using WH40kCharacterManager.logic.character.state.save;
using WH40kCharacterManager.logic.elite.choiceResult;
using WH40kCharacterManager.message;

namespace WH40kCharacterManager.logic.character.state;

public sealed class CurrentInactiveCharacterState : CurrentExistingCharacterState
{
    public CurrentInactiveCharacterState(CharacterStateRepositories characterStateRepositories,
                                         CharacterOwnerChoiceHandlers choiceHandlers,
                                         CurrentCharacterStateNotifiers characterStateNotifiers,
                                         IEliteAdvanceChoiceResolverFactory eliteAdvanceChoiceResolverFactory,
                                         CharacterManagementSet managementSet)
        : base(characterStateRepositories, choiceHandlers, characterStateNotifiers, eliteAdvanceChoiceResolverFactory, managementSet)
    {
    }

    public override async Task<CharacterSaveResult> SaveCharacterAsync()
    {
        // This is done before activation so the stored character carries these minimums.
        ManagementSet.Character.SetAllMinimalValuesEqualToCurrentValues();
        await CharacterRepository.ActivateCharacterAsync(ManagementSet.Character, ManagementSet.CreationType.BaseData);

        ICurrentCharacterState activatedCharacterState = await ReloadCurrentCharacterAsync();
        // ManagementSet is still this state's set here, so the name comes from the character saved
        // above.
        MessageEventNotifier.NotifyMessageNeededToDisplay(MessageType.CHARACTER_SAVED, ManagementSet.Character.Name);

        return new CharacterSaveResult(activatedCharacterState,
                                       new PostCharacterActivationHandler(CharacterDependentComponentsUpdateEventNotifier));
    }
}
