/*
 * Contract that takes a Character and prepares it before saving, returning nothing.
 */
using WH40kCharacterManager.data.dto.character;

namespace WH40kCharacterManager.logic.character.save;

public interface ICharacterSavePreparationHandler
{
    void PrepareCharacterToSave(Character character);
}
