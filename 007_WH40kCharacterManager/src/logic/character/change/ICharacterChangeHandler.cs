/*
 * Handles a character change, either with an XP cost or without one.
 */
namespace WH40kCharacterManager.logic.character.change;

public interface ICharacterChangeHandler
{
    void HandleXpSpent(int xpCost);

    void HandleCharacterChangedWithoutXpSpent();
}
