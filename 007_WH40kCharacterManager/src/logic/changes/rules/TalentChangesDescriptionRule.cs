/*
 * Turns each talent change in a change set into one line of text, using the talent source to look
 * up names by id. IsEntryNecessary says whether the set has talent changes, and
 * GetChangeDescriptionAsync yields one line per change.
 */
using CharacterManagementData.io.talent;
using CharacterData.data.dto.talent;
using CharacterData.data.entities.change;
using System.Text;

namespace WH40kCharacterManager.logic.changes.rules;

public sealed class TalentChangesDescriptionRule : IChangeDescriptionRule
{
    private readonly ITalentSource<StandaloneTalent> _talentSource;

    public TalentChangesDescriptionRule(ITalentSource<StandaloneTalent> talentSource)
    {
        _talentSource = talentSource;
    }

    public async IAsyncEnumerable<string> GetChangeDescriptionAsync(CharacterChangeSet changeSet)
    {
        var allTalents = _talentSource.AllTalents;
        // The null-forgiving operator assumes TalentChanges is non-null, which is exactly what
        // IsEntryNecessary checks.
        foreach (ElementChangeWithSpeciality change in changeSet.TalentChanges!)
        {
            // Single throws unless exactly one known talent has the change's id.
            yield return ShowSingleTalentChange(change, allTalents.Single(s => s.Id == change.Id));
        }
    }

    private static string ShowSingleTalentChange(ElementChangeWithSpeciality change, StandaloneTalent talent)
    {
        StringBuilder result = new StringBuilder(talent.Name);
        if (!string.IsNullOrEmpty(change.Speciality))
        {
            result.Append($" ({change.Speciality})");
        }

        result.Append(" talent ");
        // A positive change reads "bought" and zero or negative reads "unbought": ValueChange -2
        // gives "unbought 2 time(s)", and a null ValueChange throws on the next line.
        result.Append(change.ValueChange > 0 ? "bought" : "unbought");
        result.Append($" {Math.Abs(change.ValueChange!.Value)} time(s)");

        return result.ToString();
    }

    public bool IsEntryNecessary(CharacterChangeSet changeSet)
    {
        return changeSet.TalentChanges is not null;
    }
}
