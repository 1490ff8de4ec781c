/*
 * Save preparation that sets all of the character's minimal values equal to their current values,
 * changing the character in place.
 */
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.logic.character.save;

namespace WH40kCharacterManager.logic.character.save
{
    public sealed class MasterCharacterSavePreparationHandler : ICharacterSavePreparationHandler
    {
        public void PrepareCharacterToSave(Character character)
        {
            character.SetAllMinimalValuesEqualToCurrentValues();
        }
    }
}
