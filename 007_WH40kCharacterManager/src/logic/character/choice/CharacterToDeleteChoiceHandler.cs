/*
 * Handles choosing a character for deletion. The chosen character is removed through the
 * repository, the remembered character is reset if it was that one, and the current character
 * context is reset.
 */
using System.Threading.Tasks;
using WH40kCharacterManager.error;
using WH40kCharacterManager.infrastructure.events;
using WH40kCharacterManager.io;

namespace WH40kCharacterManager.logic.character.choice
{
    public sealed class CharacterToDeleteChoiceHandler(
            CharacterContext characterContext,
            ICharacterChoiceAndDeletionRepository characterRepository,
            IRememberedCharacterRepository rememberedCharacterRepository,
            IUnexpectedExceptionHandler unexpectedExceptionHandler,
            ICharacterDependentComponentsUpdateEventNotifier characterDependentComponentsUpdateEventNotifier
        ) : CharacterChoiceHandler<ICharacterChoiceAndDeletionRepository>(
                characterRepository,
                unexpectedExceptionHandler,
                characterDependentComponentsUpdateEventNotifier
            )
    {
        private readonly CharacterContext _characterContext = characterContext;
        private readonly IRememberedCharacterRepository _rememberedCharacterRepository = rememberedCharacterRepository;

        public override async Task HandleCharacterChosenAsync(long chosenCharacterId)
        {
            // The deletion is awaited first, so both resets run only after it completes. If the
            // deletion throws, neither reset happens.
            await CharacterRepository.DeleteChosenCharacterAsync(chosenCharacterId);
            _rememberedCharacterRepository.ResetRememberedCharacterIfDeleted(chosenCharacterId);
            // The in-memory character is reset whichever id was deleted.
            _characterContext.ResetCharacter();
        }
    }
}
