/*
 * Loads the character the user picked. If the context accepts the id, the id is remembered in the
 * settings file, the character-dependent components are asked to set themselves up, and the XP
 * button is enabled only for an active character. If the context cannot set the character, nothing
 * is remembered and no request is made.
 */
using System.Threading.Tasks;
using WH40kCharacterManager.error;
using WH40kCharacterManager.infrastructure.events;
using WH40kCharacterManager.io;

namespace WH40kCharacterManager.logic.character.choice
{
    public sealed class CharacterToLoadChoiceHandler(
            CharacterContext characterContext,
            ICharacterBasicDataSource characterRepository,
            IRememberedCharacterRepository rememberedCharacterRepository,
            IUnexpectedExceptionHandler unexpectedExceptionHandler,
            ICharacterDependentComponentsUpdateEventNotifier characterDependentComponentsUpdateEventNotifier
        ) : CharacterChoiceHandler<ICharacterBasicDataSource>(
                characterRepository,
                unexpectedExceptionHandler,
                characterDependentComponentsUpdateEventNotifier
            )
    {
        private readonly CharacterContext _characterContext = characterContext;
        private readonly IRememberedCharacterRepository _rememberedCharacterRepository = rememberedCharacterRepository;

        public override async Task HandleCharacterChosenAsync(long chosenCharacterId)
        {
            if (!await _characterContext.TryToSetCharacterAsync(chosenCharacterId))
                return;

            // The id is remembered only after a successful load, so a failed choice keeps the
            // previous id.
            _rememberedCharacterRepository.SetRememberedCharacter(chosenCharacterId);
            CharacterDependentComponentsUpdateEventNotifier.RequestCharacterDependentComponentsSetup();
            // This is read after the set, so it is the newly loaded character.
            if (_characterContext.CurrentCharacter.Active)
                CharacterDependentComponentsUpdateEventNotifier.RequestEnablingXpButton();
        }
    }
}
