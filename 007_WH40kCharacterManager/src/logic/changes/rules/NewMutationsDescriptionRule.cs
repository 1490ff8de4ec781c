/*
 * Maps each newly added mutation id to a line naming that mutation, found in the injected source's
 * full list; an empty, non-null id list passes IsEntryNecessary but yields no lines.
 */
using System.Collections.Generic;
using System.Linq;
using CharacterData.data.entities.change;
using CharacterManagementData.io.mutation;

namespace WH40kCharacterManager.logic.changes.rules;

/// <summary>
/// Describes new mutations.
/// </summary>
/// <param name="mutationSource">The source for all existing mutations.</param>
public sealed class NewMutationsDescriptionRule(IMutationSource mutationSource) : IChangeDescriptionRule
{
    /// <inheritdoc />
    public async IAsyncEnumerable<string> GetChangeDescriptionAsync(CharacterChangeSet changeSet)
    {
        var allMutations = mutationSource.AllMutations;
        // A null list throws here on enumeration, so this relies on IsEntryNecessary having
        // returned true first.
        foreach (var mutationId in changeSet.NewMutationIds!)
        {
            // Single throws unless exactly one known mutation matches, e.g. id 4 named "Horns"
            // gives "Horns mutation added".
            yield return allMutations.Single(m => m.Id == mutationId).Name + " mutation added";
        }
    }

    /// <inheritdoc />
    public bool IsEntryNecessary(CharacterChangeSet changeSet) => changeSet.NewMutationIds != null;
}
