/*
 * Publishes the character set and reset events, both through the same parameterless delegate.
 */
namespace WH40kCharacterManager.logic.character.change;

public interface ICharacterStateChangePublisher
{
    #region events

    event HandleCharacterSet CharacterSet;

    event HandleCharacterSet CharacterReset;

    #endregion events
}
