/*
 * Context for character creation that exposes step storage, creation type base data and the
 * generator, with calls to set the name and advance to the next stage.
 */
using CharacterManagementData.data.dto.creation;
using WH40kCharacterManager.logic.creation.end;

namespace WH40kCharacterManager.logic.creation;

public interface ICreationContext
{
    ICreationStepsStorage CreationStepsStorage { get; }
    CreationTypeFullBaseData CreationTypeBaseData { get; }
    CharacterGenerator CharacterGenerator { get; }
    void SetCharacterName(string name);
    void HandleNextCreationStage();
}
