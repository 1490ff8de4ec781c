/*
 * Reports the end of character creation as one fixed message, for change sets flagged as
 * activated.
 */
using CharacterData.data.entities.change;

namespace WH40kCharacterManager.logic.changes.rules
{
    public sealed class ActivatedDescriptionRule : IChangeDescriptionRule
    {
        public async IAsyncEnumerable<string> GetChangeDescriptionAsync(CharacterChangeSet changeSet)
        {
            yield return "Character creation has been finished";
        }
        /// <summary>
        /// The message ignores the change set, so this flag alone decides whether the entry
        /// applies.
        /// </summary>
        public bool IsEntryNecessary(CharacterChangeSet changeSet)
        {
            return changeSet.Activated;
        }
    }
}
