/*
 * Yields one name-change line only when both old and new names are non-empty, as IsEntryNecessary
 * checks; a rename from or to an empty name gets no entry.
 */
using System.Collections.Generic;
using CharacterData.data.entities.change;

namespace WH40kCharacterManager.logic.changes.rules;

/// <summary>
/// Describes changes in the character's name.
/// </summary>
public sealed class NameChangeDescriptionRule : IChangeDescriptionRule
{
    /// <inheritdoc />
    public async IAsyncEnumerable<string> GetChangeDescriptionAsync(CharacterChangeSet changeSet)
    {
        // Always exactly one line, e.g. OldName "Vex" and NewName "Kora" give "Changed name from
        // Vex to Kora".
        yield return $"Changed name from {changeSet.OldName} to {changeSet.NewName}";
    }

    /// <inheritdoc />
    public bool IsEntryNecessary(CharacterChangeSet changeSet) =>
        !string.IsNullOrEmpty(changeSet.OldName) && !string.IsNullOrEmpty(changeSet.NewName);
}
