/*
 * Sends notices that the character has changed, been set, or been reset, or that the active
 * character was saved.
 */
namespace WH40kCharacterManager.logic.character.change;

public interface ICharacterStateChangeNotifier
{
    void NotifyCharacterHasChanged();

    void NotifyCharacterSet();

    void NotifyActiveCharacterSaved();
    
    void NotifyCharacterReset();
}
