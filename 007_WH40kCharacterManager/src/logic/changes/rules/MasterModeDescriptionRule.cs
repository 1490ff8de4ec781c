using System.Collections.Generic;
using CharacterData.data.entities.change;

namespace WH40kCharacterManager.logic.changes.rules;

/// <summary>
/// Describes whether the character was changed in master mode.
/// </summary>
public sealed class MasterModeDescriptionRule : IChangeDescriptionRule
{
    /// <inheritdoc />
    public async IAsyncEnumerable<string> GetChangeDescriptionAsync(CharacterChangeSet changeSet)
    {
        // The text does not check the flag itself, so callers should use it only after
        // IsEntryNecessary returned true.
        yield return "Made in Master Mode";
    }

    /// <inheritdoc />
    public bool IsEntryNecessary(CharacterChangeSet changeSet) => changeSet.MadeInMasterMode;
}
