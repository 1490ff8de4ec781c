/*
 * Contract for listing characters as basic data, handling a chosen character id asynchronously,
 * and handling exceptions.
 */
using CharacterData.data.dto.character;

namespace WH40kCharacterManager.logic.character.choice;

public interface ICharacterChoiceHandler
{
    Task<IReadOnlyList<BasicCharacterData>> GetAllCharactersAsync();
    Task HandleCharacterChosenAsync(long chosenCharacterId);
    Task HandleExceptionAsync(Exception e);
}
