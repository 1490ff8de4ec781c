/*
 * Builds the management set for a newly created character, drawing on the given static character
 * data provider.
 */
using CharacterManagementData.data.dto.character;

namespace WH40kCharacterManager.io;

public interface INewCharacterDependentDataSetsSource
{
    CharacterManagementData.logic.character.CreatedCharacterManagementSet GetCharacterManagementSetForCreatedCharacter(
        CreatedCharacter character, IStaticCharacterRelatedDataProvider staticDataProvider);
}
