/*
 * Raises parameterless events when a character is set, reset, changed or saved while active. Each
 * Notify method only invokes its event, and nothing happens when there are no subscribers.
 */
namespace WH40kCharacterManager.logic.character.change;

public sealed class CharacterStateChangeEventManager : ICharacterStateChangeNotifier, ICharacterStateChangePublisher
{
    public event HandleCharacterSet? CharacterSet;
    public event HandleCharacterSet? CharacterReset;
    public event HandleCharacterSet? CharacterHasChanged;
    public event HandleCharacterSet? ActiveCharacterSaved;

    public void NotifyCharacterHasChanged() => CharacterHasChanged?.Invoke();

    public void NotifyCharacterSet() => CharacterSet?.Invoke();

    public void NotifyActiveCharacterSaved() => ActiveCharacterSaved?.Invoke();

    public void NotifyCharacterReset() => CharacterReset?.Invoke();
}
