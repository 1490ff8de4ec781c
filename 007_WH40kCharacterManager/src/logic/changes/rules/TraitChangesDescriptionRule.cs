/*
 * Turns each trait change in a change set into one line of text, using trait names from the static
 * data provider's trait source. IsEntryNecessary says whether the set has trait changes, and
 * GetChangeDescriptionAsync yields one line per change.
 */
using CharacterData.data.dto.trait;
using CharacterData.data.entities.change;
using CharacterData.io;
using WH40kCharacterManager.io;
using System.Text;

namespace WH40kCharacterManager.logic.changes.rules;

public sealed class TraitChangesDescriptionRule : IChangeDescriptionRule
{
    private readonly IStaticCharacterRelatedDataProvider _staticCharacterRelatedDataProvider;

    public TraitChangesDescriptionRule(IStaticCharacterRelatedDataProvider staticCharacterRelatedDataProvider)
    {
        _staticCharacterRelatedDataProvider = staticCharacterRelatedDataProvider;
    }

    public async IAsyncEnumerable<string> GetChangeDescriptionAsync(CharacterChangeSet changeSet)
    {
        var allTraits = _staticCharacterRelatedDataProvider.TraitSource.GetAllTraits();
        foreach (ElementChange change in changeSet.TraitChanges!)
        {
            // Single throws unless exactly one trait has the change's id; TraitChanges is assumed
            // non-null, as IsEntryNecessary checks.
            yield return ShowSingleTraitChange(change, allTraits.Single(s => s.Id == change.Id));
        }
    }

    private static string ShowSingleTraitChange(ElementChange change, StandaloneTrait trait)
    {
        StringBuilder result = new StringBuilder(trait.Name + " trait ");
        // A null value means the trait was added; otherwise the sign picks the wording, so +3
        // reads "value increased by 3" and -1 reads "value decreased by 1".
        if (change.ValueChange.HasValue)
        {
            result.Append("value ");
            result.Append(change.ValueChange > 0 ? "increased" : "decreased");
            result.Append($" by {Math.Abs(change.ValueChange.Value)}");
        }
        else
        {
            result.Append("added");
        }

        return result.ToString();
    }

    public bool IsEntryNecessary(CharacterChangeSet changeSet)
    {
        return changeSet.TraitChanges is not null;
    }
}
