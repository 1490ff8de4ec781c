/*
 * Turns character edits into refresh events. An edit with an XP cost is first charged to the
 * current character and then raises CharacterComponentsMayNeedRefresh. A save reported by the
 * state change manager as ActiveCharacterSaved raises ChangesHistoryMayNeedRefresh.
 */
namespace WH40kCharacterManager.logic.character.change;

public sealed class CharacterChangeEventManager : ICharacterChangeEventManager, ICharacterChangeHandler
{
    private readonly ICurrentReadOnlyCharacterSource _characterSource;

    public event HandleComponentsMayNeedRefresh? CharacterComponentsMayNeedRefresh;
    public event HandleComponentsMayNeedRefresh? ChangesHistoryMayNeedRefresh;

    public CharacterChangeEventManager(ICurrentReadOnlyCharacterSource characterSource,
                                       CharacterStateChangeEventManager characterStateChangeEventManager)
    {
        _characterSource = characterSource;
        characterStateChangeEventManager.ActiveCharacterSaved += () => ChangesHistoryMayNeedRefresh?.Invoke();
    }

    public void NotifyCharacterChangedWithXpSpent(int xpSpent)
    {
        // The XP is charged before the event, so handlers that refresh see the new XP. With no
        // character loaded this throws.
        _characterSource.CurrentCharacter.HandleXpSpent(xpSpent);
        CharacterComponentsMayNeedRefresh?.Invoke();
    }

    public void NotifyCharacterChangedWithoutXpSpent() => CharacterComponentsMayNeedRefresh?.Invoke();

    /// <summary>
    /// The ICharacterChangeHandler entry points only forward to the notify methods.
    /// </summary>
    public void HandleXpSpent(int xpCost) => NotifyCharacterChangedWithXpSpent(xpCost);

    public void HandleCharacterChangedWithoutXpSpent() => NotifyCharacterChangedWithoutXpSpent();
}
