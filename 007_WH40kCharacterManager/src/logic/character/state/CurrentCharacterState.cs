/*
 * Base for the states that track which character is currently managed; each operation returns the
 * state to use next instead of changing this one. Loading goes through the repository and
 * HandleNewCharacterManagementSet, which detaches events from the old character, attaches the
 * XP-spent event of the new one, and picks an active or inactive state from the character's Active
 * flag. Repositories, choice handlers, notifiers and the elite resolver factory are shared by
 * reference and handed unchanged to each successor state, so one notifier instance receives every
 * event.
 */
using System.Threading.Tasks;

using WH40kCharacterManager.data.dto.character;

namespace WH40kCharacterManager.logic.character.state
{
    public abstract class CurrentCharacterState : ICurrentCharacterState
    {
        public abstract CharacterManagementSet ManagementSet { get; }

        public abstract elite.choiceResult.IEliteAdvanceChoiceResolver<
            Character> EliteAdvanceChoiceResolver { get; }

        /// <summary>
        /// When the repository finds no management set for the id, this same state is returned with
        /// a false flag, no notification is sent and the current character stays attached. On
        /// success the character-set notification fires before the old character's events are
        /// detached.
        /// </summary>
        public async Task<CharacterSettingResult> TryToSetCharacterAsync
            (long characterId)
        {
            var managementSet =
                await CharacterRepository.ReadCharacterManagementSetAsync
                (
                    characterId,
                    StaticCharacterRelatedDataProvider
                );

            if (managementSet == null)
            {
                return new CharacterSettingResult(this, false);
            }

            CharacterStateChangeNotifier.NotifyCharacterSet();

            return new CharacterSettingResult
                (HandleNewCharacterManagementSet(managementSet), true);
        }

        public abstract ICurrentCharacterState ResetCharacter();

        public abstract Task<save.CharacterSaveResult> SaveCharacterAsync();

        public abstract Task<ICurrentCharacterState> ReloadCurrentCharacterAsync
            ();

        public abstract Task<bool> CheckIfCharacterIsUnsavedAsync();

        public abstract ICurrentCharacterState
            CreateCharacterBackupIfApplicableAndReset();

        public abstract ICurrentCharacterState
            RestoreCharacterFromBackupIfExists();

        protected CurrentCharacterState
        (
            CharacterStateRepositories characterStateRepositories,
            CharacterOwnerChoiceHandlers choiceHandlers,
            CurrentCharacterStateNotifiers characterStateNotifiers,
            elite.choiceResult.IEliteAdvanceChoiceResolverFactory
                eliteAdvanceChoiceResolverFactory
        )
        {
            StateRepositories = characterStateRepositories;

            EliteAdvanceChoiceResolverFactory = eliteAdvanceChoiceResolverFactory;
            ChoiceHandlers = choiceHandlers;
            CharacterStateNotifiers = characterStateNotifiers;
        }

        protected CharacterStateRepositories StateRepositories { get; }

        protected io.ICharacterManagementRepository CharacterRepository =>
            StateRepositories.CharacterRepository;

        protected io.IStaticCharacterRelatedDataProvider
            StaticCharacterRelatedDataProvider =>
            StateRepositories.StaticCharacterRelatedDataProvider;

        protected CharacterOwnerChoiceHandlers ChoiceHandlers { get; }

        /// <summary>
        /// One shared no-op post-save handler instance for all states, for saves that need no
        /// follow-up action.
        /// </summary>
        protected static readonly save.EmptyPostCharacterSaveHandler
            EmptySaveHandler = new save.EmptyPostCharacterSaveHandler();

        protected elite.choiceResult.IEliteAdvanceChoiceResolverFactory
            EliteAdvanceChoiceResolverFactory { get; }

        protected character.save.ICurrentCharacterSaveHandler SaveHandler =>
            ChoiceHandlers.SaveHandler;

        protected CurrentCharacterStateNotifiers CharacterStateNotifiers { get; }

        protected change.ICharacterStateChangeNotifier
            CharacterStateChangeNotifier =>
            CharacterStateNotifiers.CharacterStateChangeNotifier;

        protected infrastructure.events
            .ICharacterDependentComponentsUpdateEventNotifier
            CharacterDependentComponentsUpdateEventNotifier =>
            CharacterStateNotifiers.CharacterDependentComponentsUpdateEventNotifier;

        protected message.IMessageEventNotifier MessageEventNotifier =>
            CharacterStateNotifiers.MessageEventNotifier;

        /// <summary>
        /// Order matters: the old character's handler must be removed before the new one is added,
        /// otherwise both characters would raise change notifications. For example, if the new
        /// character's Active is true, an active state wrapping the new set is returned; if it is
        /// false, an inactive one.
        /// </summary>
        protected ICurrentCharacterState HandleNewCharacterManagementSet
            (CharacterManagementSet newCharacterManagementSet)
        {
            DisconnectCharacterEventsIfNecessary();

            ConnectCharacterEvents(newCharacterManagementSet);

            return newCharacterManagementSet.Character.Active
                ? new CurrentActiveCharacterState
                (
                    StateRepositories,
                    ChoiceHandlers,
                    CharacterStateNotifiers,
                    EliteAdvanceChoiceResolverFactory,
                    newCharacterManagementSet
                )
                : new CurrentInactiveCharacterState
                (
                    StateRepositories,
                    ChoiceHandlers,
                    CharacterStateNotifiers,
                    EliteAdvanceChoiceResolverFactory,
                    newCharacterManagementSet
                );
        }

        /// <summary>
        /// The handler is subscribed as the notifier's method group, so removal in
        /// DisconnectCharacterEventsIfNecessary only matches while the same notifier instance is in
        /// use. That holds because CharacterStateNotifiers is read-only and passed on unchanged.
        /// </summary>
        protected void ConnectCharacterEvents
            (CharacterManagementSet managementSet)
        {
            managementSet.Character.XpHasBeenSpent +=
                CharacterStateChangeNotifier.NotifyCharacterHasChanged;
        }

        protected abstract void DisconnectCharacterEventsIfNecessary();
    }
}
