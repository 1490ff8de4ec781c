/*
 * Rule that decides whether a change set needs an entry and then streams the description lines for
 * it asynchronously.
 */
using CharacterData.data.entities.change;

namespace WH40kCharacterManager.logic.changes.rules;

public interface IChangeDescriptionRule
{
    bool IsEntryNecessary(CharacterChangeSet changeSet);

    IAsyncEnumerable<string> GetChangeDescriptionAsync(CharacterChangeSet changeSet);
}
