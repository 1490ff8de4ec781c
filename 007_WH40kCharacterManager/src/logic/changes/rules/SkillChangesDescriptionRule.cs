/*
 * Builds one readable line per skill change in a character change set, naming each skill from the
 * provider's skill source and adding its speciality when one is set. The skill list is read
 * synchronously, so the async iterator never awaits. SkillChanges is read without a null check,
 * and IsEntryNecessary is the test for it being present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CharacterData.data.entities.change;
using WH40kCharacterManager.data.dto.skill;
using WH40kCharacterManager.io;

namespace WH40kCharacterManager.logic.changes.rules;

public sealed class SkillChangesDescriptionRule : IChangeDescriptionRule
{
    private readonly IStaticCharacterRelatedDataProvider _staticCharacterRelatedDataProvider;

    public SkillChangesDescriptionRule(IStaticCharacterRelatedDataProvider staticCharacterRelatedDataProvider)
    {
        _staticCharacterRelatedDataProvider = staticCharacterRelatedDataProvider;
    }

    public async IAsyncEnumerable<string> GetChangeDescriptionAsync(CharacterChangeSet changeSet)
    {
        var skills = _staticCharacterRelatedDataProvider.SkillSource.GetAllSkills();

        foreach (var change in changeSet.SkillChanges!)
        {
            // Single throws unless exactly one skill carries the change's Id.
            yield return ShowSingleSkillChange(change, skills.Single(s => s.Id == change.Id));
        }
    }

    private static string ShowSingleSkillChange(ElementChangeWithSpeciality change, StandaloneSkill skill)
    {
        var changeResult = new StringBuilder(skill.Name);
        if (!string.IsNullOrEmpty(change.Speciality))
        {
            changeResult.Append($" ({change.Speciality})");
        }

        changeResult.Append(" skill rank ");
        // A change of +1 with speciality X gives "<name> (X) skill rank increased by 1", and a
        // change of zero reads as "decreased by 0".
        changeResult.Append(change.ValueChange > 0 ? "increased" : "decreased");
        changeResult.Append($" by {Math.Abs(change.ValueChange!.Value)}");

        return changeResult.ToString();
    }

    public bool IsEntryNecessary(CharacterChangeSet changeSet)
    {
        return changeSet.SkillChanges != null;
    }
}
