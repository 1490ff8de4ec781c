/*
 * Turns each disorder change in a change set into one line, such as "Fear disorder severity
 * increased by 2". GetChangeDescriptionAsync reads the list without a null check, so call it only
 * when IsEntryNecessary is true.
 */
using CharacterData.data.entities.change;
using System.Text;

namespace WH40kCharacterManager.logic.changes.rules
{
    public sealed class DisorderChangesDescriptionRule : IChangeDescriptionRule
    {
        public async IAsyncEnumerable<string> GetChangeDescriptionAsync(CharacterChangeSet changeSet)
        {
            foreach (DisorderChange disorderChange in changeSet.DisorderChanges!)
            {
                yield return ShowSingleDisorderChange(disorderChange);
            }
        }

        private static string ShowSingleDisorderChange(DisorderChange change)
        {
            StringBuilder sb = new(change.Name + " disorder severity ");
            // Zero counts as a decrease, so a change of 0 reads "decreased by 0", and -3 reads
            // "decreased by 3".
            sb.Append(change.SeverityChange > 0 ? "increased" : "decreased");
            sb.Append($" by {Math.Abs(change.SeverityChange)}");
            return sb.ToString();
        }

        public bool IsEntryNecessary(CharacterChangeSet changeSet) => changeSet.DisorderChanges != null;
    }
}
