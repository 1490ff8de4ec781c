/*
 * Takes notices of character changes with or without spent XP. It publishes refresh events for the
 * character components and for the change history, both through the same delegate.
 */
namespace WH40kCharacterManager.logic.character.change;

public interface ICharacterChangeEventManager
{
    #region events
    
    event HandleComponentsMayNeedRefresh CharacterComponentsMayNeedRefresh;
    
    event HandleComponentsMayNeedRefresh ChangesHistoryMayNeedRefresh;

    #endregion events
    
    #region methods

    void NotifyCharacterChangedWithXpSpent(int xpSpent);

    void NotifyCharacterChangedWithoutXpSpent();

    #endregion methods
}
