/*
 * Yields one line giving the XP added, needed only when the change set has an XpAdded value.
 */
using CharacterData.data.entities.change;

namespace WH40kCharacterManager.logic.changes.rules;

public sealed class XpAddedDescriptionRule : IChangeDescriptionRule
{
    public async IAsyncEnumerable<string> GetChangeDescriptionAsync(CharacterChangeSet changeSet)
    {
        yield return $"Added {changeSet.XpAdded} XP";
    }

    public bool IsEntryNecessary(CharacterChangeSet changeSet)
    {
        return changeSet.XpAdded is not null;
    }
}
