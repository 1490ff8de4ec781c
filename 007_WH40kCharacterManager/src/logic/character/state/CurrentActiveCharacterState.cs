/*
 * The state of a loaded character that is already active. Saving writes its changes through the
 * save handler, announces that the active character was saved and shows the saved message. The
 * same state object stays current and no follow-up is needed, so an empty post-save handler is
 * returned.
 */
using WH40kCharacterManager.logic.character.state.save;
using WH40kCharacterManager.logic.elite.choiceResult;
using WH40kCharacterManager.message;

namespace WH40kCharacterManager.logic.character.state;

public sealed class CurrentActiveCharacterState : CurrentExistingCharacterState
{
    public CurrentActiveCharacterState(CharacterStateRepositories characterStateRepositories,
                                       CharacterOwnerChoiceHandlers choiceHandlers,
                                       CurrentCharacterStateNotifiers characterStateNotifiers,
                                       IEliteAdvanceChoiceResolverFactory eliteAdvanceChoiceResolverFactory,
                                       CharacterManagementSet managementSet)
        : base(characterStateRepositories, choiceHandlers, characterStateNotifiers, eliteAdvanceChoiceResolverFactory, managementSet)
    {
    }

    public override async Task<CharacterSaveResult> SaveCharacterAsync()
    {
        // This is awaited first, so the announcement and the message go out only once the write
        // has finished.
        await SaveHandler.SaveChangesAsync(ManagementSet.Character);

        CharacterStateChangeNotifier.NotifyActiveCharacterSaved();
        MessageEventNotifier.NotifyMessageNeededToDisplay(MessageType.CHARACTER_SAVED, ManagementSet.Character.Name);

        return new CharacterSaveResult(this, EmptySaveHandler);
    }
}
