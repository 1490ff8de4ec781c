/*
 * Defines three immutable bundles of collaborators that the character state classes receive
 * together: the owner's choice handlers, the notifiers and the repositories. Each bundle only
 * stores constructor arguments in get-only properties, so one instance can be passed from state to
 * state and every state sees the same handlers and notifier objects. CurrentCharacterState exposes
 * shortcut properties that read members of these bundles, such as SaveHandler,
 * CharacterStateChangeNotifier and CharacterRepository.
 */
using WH40kCharacterManager.gui.elite;
using WH40kCharacterManager.logic.aptitude;
using WH40kCharacterManager.logic.characteristics;
using WH40kCharacterManager.logic.skill;
using WH40kCharacterManager.logic.talent;
using WH40kCharacterManager.message;

namespace WH40kCharacterManager.logic.character.state
{
    /// <summary>
    /// Groups the user interaction handlers: generic choices, saving, aptitude, characteristic,
    /// skill speciality, talent and elite advance choices, plus message display. Nothing is
    /// validated, and a null argument is stored as is.
    /// </summary>
    public sealed class CharacterOwnerChoiceHandlers
    {
        public CharacterOwnerChoiceHandlers
        (
            IUserChoiceHandler userChoiceHandler,
            character.save.ICurrentCharacterSaveHandler saveHandler,
            IAptitudeChoiceHandler aptitudeChoiceHandler,
            ICharacteristicChoiceHandler characteristicChoiceHandler,
            ISkillSpecialityChoiceHandler skillSpecialityChoiceHandler,
            ITalentChoiceHandler talentChoiceHandler,
            IEliteAdvanceChoiceHandler eliteAdvanceChoiceHandler,
            IMessageDisplayer messageDisplayer
        )
        {
            UserChoiceHandler = userChoiceHandler;
            SaveHandler = saveHandler;
            AptitudeChoiceHandler = aptitudeChoiceHandler;
            CharacteristicChoiceHandler = characteristicChoiceHandler;
            SkillSpecialityChoiceHandler = skillSpecialityChoiceHandler;
            TalentChoiceHandler = talentChoiceHandler;
            EliteAdvanceChoiceHandler = eliteAdvanceChoiceHandler;
            MessageDisplayer = messageDisplayer;
        }

        public IUserChoiceHandler UserChoiceHandler { get; }

        public character.save.ICurrentCharacterSaveHandler SaveHandler { get; }

        public IAptitudeChoiceHandler AptitudeChoiceHandler { get; }

        public ICharacteristicChoiceHandler CharacteristicChoiceHandler { get; }

        public ISkillSpecialityChoiceHandler SkillSpecialityChoiceHandler
        {
            get;
        }

        public ITalentChoiceHandler TalentChoiceHandler { get; }

        public IEliteAdvanceChoiceHandler EliteAdvanceChoiceHandler { get; }

        public IMessageDisplayer MessageDisplayer { get; }
    }

    /// <summary>
    /// Groups the outbound notifiers. The change notifier's method is subscribed to and
    /// unsubscribed from each character's XP-spent event, so keeping this instance stable keeps
    /// those two operations matching.
    /// </summary>
    public sealed class CurrentCharacterStateNotifiers
    {
        public CurrentCharacterStateNotifiers
        (
            change.ICharacterStateChangeNotifier characterStateChangeNotifier,
            infrastructure.events
            .ICharacterDependentComponentsUpdateEventNotifier
                characterDependentComponentsUpdateEventNotifier,
            IMessageEventNotifier messageEventNotifier

        )
        {
            CharacterStateChangeNotifier = characterStateChangeNotifier;
            CharacterDependentComponentsUpdateEventNotifier =
                characterDependentComponentsUpdateEventNotifier;
            MessageEventNotifier = messageEventNotifier;
        }

        public change.ICharacterStateChangeNotifier
            CharacterStateChangeNotifier { get; }

        public infrastructure.events
            .ICharacterDependentComponentsUpdateEventNotifier
            CharacterDependentComponentsUpdateEventNotifier { get; }

        public IMessageEventNotifier MessageEventNotifier { get; }
    }

    /// <summary>
    /// Pairs the repository that reads management sets and checks for unsaved changes with the
    /// provider of static rule data, which each read needs as an argument.
    /// </summary>
    public sealed class CharacterStateRepositories
    {
        public CharacterStateRepositories
        (
            io.ICharacterManagementRepository characterRepository,
            io.IStaticCharacterRelatedDataProvider
                staticCharacterRelatedDataProvider
        )
        {
            CharacterRepository = characterRepository;
            StaticCharacterRelatedDataProvider =
                staticCharacterRelatedDataProvider;
        }

        public io.ICharacterManagementRepository CharacterRepository { get; }

        public io.IStaticCharacterRelatedDataProvider
            StaticCharacterRelatedDataProvider { get; }
    }
}
