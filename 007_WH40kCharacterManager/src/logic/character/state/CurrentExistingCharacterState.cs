/*
 * Common behavior for states that hold a loaded character: the management set and its elite
 * advance resolver are fixed at construction, and every transition builds a new state. Reset and
 * backup both detach the XP-spent handler and send the reset notification. The backup path keeps
 * this object inside a CharacterInBackupState so it can be returned later.
 */
namespace WH40kCharacterManager.logic.character.state
{
    public abstract class CurrentExistingCharacterState
        : CurrentCharacterState
    {
        public sealed override CharacterManagementSet ManagementSet { get; }

        public sealed override elite.choiceResult.IEliteAdvanceChoiceResolver<
            WH40kCharacterManager.data.dto.character.Character>
            EliteAdvanceChoiceResolver { get; }

        public sealed override System.Threading.Tasks.Task<bool>
            CheckIfCharacterIsUnsavedAsync()
        {
            return CharacterRepository.CheckIfCharacterIsUnsavedAsync
                (ManagementSet.Character);
        }

        /// <summary>
        /// Re-reads the character by its own id. Unlike TryToSetCharacterAsync, a missing character
        /// is an error here and throws CharacterMissingException, and no character-set notification
        /// is sent.
        /// </summary>
        public sealed override async System.Threading.Tasks.Task<
            ICurrentCharacterState> ReloadCurrentCharacterAsync()
        {
            var newManagementSet =
                await CharacterRepository.ReadCharacterManagementSetAsync
                (
                    ManagementSet.Character.Id,
                    StaticCharacterRelatedDataProvider
                );

            if (newManagementSet == null)
            {
                throw new
                    exceptions.CharacterMissingException(ManagementSet.Character.Id);
            }

            return HandleNewCharacterManagementSet(newManagementSet);
        }

        public sealed override ICurrentCharacterState ResetCharacter()
        {
            DisconnectCharacterEventsIfNecessary();

            CharacterStateChangeNotifier.NotifyCharacterReset();

            return new NoCurrentCharacterState
            (
                StateRepositories,
                ChoiceHandlers,
                CharacterStateNotifiers,
                EliteAdvanceChoiceResolverFactory
            );
        }

        /// <summary>
        /// The returned backup state keeps this instance, including its management set, alive until
        /// it is restored or replaced.
        /// </summary>
        public sealed override ICurrentCharacterState
            CreateCharacterBackupIfApplicableAndReset()
        {
            DisconnectCharacterEventsIfNecessary();

            CharacterStateChangeNotifier.NotifyCharacterReset();

            return new CharacterInBackupState
            (
                StateRepositories,
                ChoiceHandlers,
                CharacterStateNotifiers,
                EliteAdvanceChoiceResolverFactory,
                this
            );
        }

        /// <summary>
        /// A state with a current character holds no backup, so restoring behaves exactly like
        /// ResetCharacter and leaves no character selected.
        /// </summary>
        public sealed override ICurrentCharacterState
            RestoreCharacterFromBackupIfExists()
        {
            return ResetCharacter();
        }

        /// <summary>
        /// This only detaches from this state's own management set, so both reset paths call it
        /// before returning a successor.
        /// </summary>
        protected sealed override void
            DisconnectCharacterEventsIfNecessary()
        {
            ManagementSet.Character.XpHasBeenSpent -=
                CharacterStateChangeNotifier.NotifyCharacterHasChanged;
        }

        protected CurrentExistingCharacterState
        (
            CharacterStateRepositories characterStateRepositories,
            CharacterOwnerChoiceHandlers choiceHandlers,
            CurrentCharacterStateNotifiers characterStateNotifiers,
            elite.choiceResult.IEliteAdvanceChoiceResolverFactory
                eliteAdvanceChoiceResolverFactory,
            CharacterManagementSet managementSet
        ) : base
            (
                characterStateRepositories,
                choiceHandlers,
                characterStateNotifiers,
                eliteAdvanceChoiceResolverFactory
            )
        {
            ManagementSet = managementSet;

            // The resolver is requested once per state, so a reload yields a new state with a
            // fresh resolver for the new management set.
            EliteAdvanceChoiceResolver =
                eliteAdvanceChoiceResolverFactory.GetResolver(managementSet);
        }
    }
}
