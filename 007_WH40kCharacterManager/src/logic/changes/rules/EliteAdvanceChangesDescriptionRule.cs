/*
 * Describes each elite advance change in a change set as one line, saying whether the advance was
 * added and how its rating moved. The list is read without a null check, so IsEntryNecessary must
 * be true first.
 */
using CharacterData.data.entities.change;
using System.Text;

namespace WH40kCharacterManager.logic.changes.rules
{
    public sealed class EliteAdvanceChangesDescriptionRule : IChangeDescriptionRule
    {
        public async IAsyncEnumerable<string> GetChangeDescriptionAsync(CharacterChangeSet changeSet)
        {
            foreach (EliteAdvanceChangeData eliteAdvance in changeSet.EliteAdvanceChanges!)
            {
                yield return ShowSingleEliteAdvanceChange(eliteAdvance);
            }
        }

        private static string ShowSingleEliteAdvanceChange(EliteAdvanceChangeData change)
        {
            StringBuilder sb = new(change.Name + " advance ");

            // With New set and a rating change of -2, the text is "X advance added,rating
            // decreased by 2". With neither set, only "X advance " remains.
            if (change.New)
            {
                sb.Append("added");
                if (change.RatingChange != null)
                    sb.Append(',');
            }
            if (change.RatingChange != null)
            {
                sb.Append("rating "
                + (change.RatingChange > 0 ? "increased" : "decreased"));
                sb.Append($" by {Math.Abs((int)change.RatingChange!)}");
            }

            return sb.ToString();
        }

        public bool IsEntryNecessary(CharacterChangeSet changeSet) => changeSet.EliteAdvanceChanges != null;
    }
}
