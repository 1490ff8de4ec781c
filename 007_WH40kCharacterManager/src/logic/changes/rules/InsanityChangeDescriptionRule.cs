/*
 * Yields one line saying how far the change set's insanity points moved; run it only after
 * IsEntryNecessary confirms a value exists.
 */
using CharacterData.data.entities.change;

namespace WH40kCharacterManager.logic.changes.rules
{
    public sealed class InsanityChangeDescriptionRule : IChangeDescriptionRule
    {
        public async IAsyncEnumerable<string> GetChangeDescriptionAsync(CharacterChangeSet changeSet)
        {
            if (changeSet.InsanityChange > 0)
            {
                yield return $"Insanity points increased by {changeSet.InsanityChange}";
            }
            else
            {
                yield return $"Insanity points decreased by {-changeSet.InsanityChange}";
            }
        }

        public bool IsEntryNecessary(CharacterChangeSet changeSet) => changeSet.InsanityChange != null;
    }
}
