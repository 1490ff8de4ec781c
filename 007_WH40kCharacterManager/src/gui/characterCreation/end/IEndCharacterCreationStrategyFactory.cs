/*
 * Supplies the strategies for ending character creation: abandoning needs no input, while
 * finishing is built around the CreatedCharacter that was made.
 */
using CharacterManagementData.data.dto.character;

namespace WH40kCharacterManager.gui.characterCreation.end;

public interface IEndCharacterCreationStrategyFactory
{
    IEndCharacterCreationStrategy GetAbandonCreationStrategy();

    IEndCharacterCreationStrategy GetFinishCreationStrategy(
        CreatedCharacter character);
}
