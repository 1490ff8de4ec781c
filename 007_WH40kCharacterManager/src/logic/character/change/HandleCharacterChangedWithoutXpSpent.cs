/*
 * Parameterless callback signature for a character change that spent no XP.
 */
namespace WH40kCharacterManager.logic.character.change;

public delegate void HandleCharacterChangedWithoutXpSpent();
