/*
 * Yields one line describing the change set's fate point change; run it only after
 * IsEntryNecessary finds a value.
 */
using CharacterData.data.entities.change;

namespace WH40kCharacterManager.logic.changes.rules
{
    public sealed class FateChangeDescriptionRule : IChangeDescriptionRule
    {
        public async IAsyncEnumerable<string> GetChangeDescriptionAsync(CharacterChangeSet changeSet)
        {
            if (changeSet.FateChange > 0)
            {
                yield return $"Fate points increased by {changeSet.FateChange}";
            }
            else
            {
                yield return $"Fate points decreased by {-changeSet.FateChange}";
            }
        }

        public bool IsEntryNecessary(CharacterChangeSet changeSet) => changeSet.FateChange != null;
    }
}
