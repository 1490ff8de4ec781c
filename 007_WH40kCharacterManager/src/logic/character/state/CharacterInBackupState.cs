/*
 * Holds a character state that was set aside when the current character was reset with a backup.
 * On request it hands that state back, reattaching the character's XP-spent event and announcing
 * the character again.
 */
using Character = WH40kCharacterManager.data.dto.character.Character;

namespace WH40kCharacterManager.logic.character.state
{
    public sealed class CharacterInBackupState : NoCurrentCharacterState
    {
        private readonly ICurrentCharacterState _backupState;

        public CharacterInBackupState
        (
            CharacterStateRepositories characterStateRepositories,
            CharacterOwnerChoiceHandlers choiceHandlers,
            CurrentCharacterStateNotifiers characterStateNotifiers,
            elite.choiceResult.IEliteAdvanceChoiceResolverFactory
                eliteAdvanceChoiceResolverFactory,
            ICurrentCharacterState backupState
        ) : base
            (
                characterStateRepositories,
                choiceHandlers,
                characterStateNotifiers,
                eliteAdvanceChoiceResolverFactory
            )
        {
            _backupState = backupState;
        }

        /// <summary>
        /// Returns the stored state object itself rather than a new one, so its management set and
        /// elite advance resolver are reused. The XP button is enabled again only when the restored
        /// character is active.
        /// </summary>
        public override ICurrentCharacterState RestoreCharacterFromBackupIfExists()
        {
            ConnectCharacterEvents(_backupState.ManagementSet);

            CharacterStateChangeNotifier.NotifyCharacterSet();
            if (_backupState.ManagementSet.Character.Active)
                CharacterDependentComponentsUpdateEventNotifier.RequestEnablingXpButton();

            return _backupState;
        }
    }
}
