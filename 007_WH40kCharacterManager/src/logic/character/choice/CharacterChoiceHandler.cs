/*
 * Base for handlers that react when a character is picked from a list. It reads the basic data of
 * all stored characters through the repository given as the type argument. What a choice does is
 * left to subclasses, and unexpected exceptions go to the injected handler. Subclasses reach the
 * repository and the update notifier through protected properties.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CharacterData.data.dto.character;
using WH40kCharacterManager.error;
using WH40kCharacterManager.infrastructure.events;
using WH40kCharacterManager.io;

namespace WH40kCharacterManager.logic.character.choice
{
    public abstract class CharacterChoiceHandler<TCharacterRespository>(
            TCharacterRespository characterRepository,
            IUnexpectedExceptionHandler unexpectedExceptionHandler,
            ICharacterDependentComponentsUpdateEventNotifier characterDependentComponentsUpdateEventNotifier
        ) : ICharacterChoiceHandler
        where TCharacterRespository : ICharacterBasicDataSource
    {
        private readonly IUnexpectedExceptionHandler _unexpectedExceptionHandler = unexpectedExceptionHandler;

        protected TCharacterRespository CharacterRepository { get; } = characterRepository;
        protected ICharacterDependentComponentsUpdateEventNotifier CharacterDependentComponentsUpdateEventNotifier
        { get; } = characterDependentComponentsUpdateEventNotifier;

        public Task<IReadOnlyList<BasicCharacterData>> GetAllCharactersAsync()
        {
            return CharacterRepository.GetAllCharactersAsync();
        }

        /// <summary>
        /// Subclasses decide what choosing a character means, for example deleting the character
        /// with this id.
        /// </summary>
        public abstract Task HandleCharacterChosenAsync(long chosenCharacterId);

        public Task HandleExceptionAsync(Exception e)
        {
            return _unexpectedExceptionHandler.HandleAsync(e);
        }
    }
}
