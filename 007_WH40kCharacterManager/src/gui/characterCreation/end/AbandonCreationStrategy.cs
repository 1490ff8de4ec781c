using WH40kCharacterManager.logic.creation.end;

namespace WH40kCharacterManager.gui.characterCreation.end;

/// <summary>The dialog is closed before the character is made: the player confirms that the creation is dropped.</summary>
public sealed class AbandonCreationStrategy : IEndCharacterCreationStrategy
{
    private readonly IEndCharacterCreationEventNotifier _notifier;

    public AbandonCreationStrategy(IEndCharacterCreationEventNotifier notifier) => _notifier = notifier;

    public void HandleCharacterCreationEnd(FormClosingEventArgs e)
    {
        if (MessageBox.Show("Abandon the creation of this character?", "Character creation", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) != DialogResult.Yes)
        {
            e.Cancel = true;
            return;
        }

        _notifier.NotifyAbandonCharacterCreation();
    }
}
