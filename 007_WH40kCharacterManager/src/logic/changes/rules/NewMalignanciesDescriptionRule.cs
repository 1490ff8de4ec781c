/*
 * Turns each newly added malignancy id into a readable line by looking it up in the injected
 * source's full list; a non-null but empty id list counts as necessary yet yields nothing.
 */
using System.Collections.Generic;
using System.Linq;
using CharacterData.data.entities.change;
using CharacterManagementData.io.malignancy;

namespace WH40kCharacterManager.logic.changes.rules;

/// <summary>
/// Describes new malignancies.
/// </summary>
/// <param name="malignancySource">The source for all existing malignancies.</param>
public sealed class NewMalignanciesDescriptionRule(IMalignancySource malignancySource) : IChangeDescriptionRule
{
    /// <inheritdoc />
    public async IAsyncEnumerable<string> GetChangeDescriptionAsync(CharacterChangeSet changeSet)
    {
        var allMalignancies = malignancySource.AllMalignancies;
        // The null-forgiving operator relies on IsEntryNecessary having returned true, as a null
        // list throws here once enumeration starts.
        foreach (var malignancyId in changeSet.NewMalignancyIds!)
        {
            // Single throws unless exactly one known malignancy has this id; lines follow the id
            // order.
            yield return allMalignancies.Single(m => m.Id == malignancyId).Name + " malignancy added";
        }
    }

    /// <inheritdoc />
    public bool IsEntryNecessary(CharacterChangeSet changeSet) => changeSet.NewMalignancyIds != null;
}
