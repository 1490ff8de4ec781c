/*
 * Describes a change to corruption points as one line stating how far they rose or fell.
 */
using CharacterData.data.entities.change;

namespace WH40kCharacterManager.logic.changes.rules
{
    public sealed class CorruptionChangeDescriptionRule : IChangeDescriptionRule
    {
        public async IAsyncEnumerable<string> GetChangeDescriptionAsync(CharacterChangeSet changeSet)
        {
            // Zero goes to the else branch and reads as decreased by 0; a null change would print
            // no number, but IsEntryNecessary rules it out.
            if(changeSet.CorruptionChange > 0)
            {
                yield return $"Corruption points increased by {changeSet.CorruptionChange}";
            }
            else
            {
                yield return $"Corruption points decreased by {-changeSet.CorruptionChange}";
            }
        }
        public bool IsEntryNecessary(CharacterChangeSet changeSet)
            => changeSet.CorruptionChange.HasValue;
    }
}
