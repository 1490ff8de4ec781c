/*
 * Supplies two exclusive filter groups for the talent overview. Both offer the same aptitude names
 * as options and test a talent's two aptitudes against the names the user picks.
 */
using System.Collections.Generic;
using System.Linq;
using GuiBaseClasses.filtering.factory;
using GuiBaseClasses.logic.filtering.groups.exclusive;
using GuiBaseClasses.model.filtering;
using WH40kCharacterManager.data.dto.talent;

namespace WH40kCharacterManager.gui.talent.factory;

public sealed class TalentOverviewFiltersSource : IExclusiveFiltersDefinitionSource<StandaloneTalent>
{
    private readonly IReadOnlyList<string> _aptitudeNames;

    public TalentOverviewFiltersSource(IReadOnlyList<string> aptitudeNames)
    {
        _aptitudeNames = aptitudeNames;
    }

    public IEnumerable<ExclusiveFilterDefinition<StandaloneTalent>> GetFilterGroupDefinitions()
    {
        yield return new ExclusiveFilterDefinition<StandaloneTalent>("Has exactly two Aptitudes from:",
                                                                   TwoAptitudesMatch,
                                                                   _aptitudeNames);
        yield return new ExclusiveFilterDefinition<StandaloneTalent>("Has exactly one Aptitude from:",
                                                                   OneAptitudeMatches,
                                                                   _aptitudeNames);
    }

    /// <summary>
    /// Both aptitude names must be among the picked names. A missing aptitude yields a null name,
    /// which matches only if null is in the list.
    /// </summary>
    private static bool TwoAptitudesMatch(StandaloneTalent talent, IEnumerable<string> aptitudes)
    {
        var hasFirstAptitude = aptitudes.Contains(talent.FirstAptitude?.Name);
        var hasSecondAptitude = aptitudes.Contains(talent.SecondAptitude?.Name);

        return hasFirstAptitude && hasSecondAptitude;
    }

    /// <summary>
    /// XOR keeps talents with exactly one match. With aptitudes A and B, picking A and C passes,
    /// while picking A and B fails here but passes the two-aptitude filter.
    /// </summary>
    private static bool OneAptitudeMatches(StandaloneTalent talent, IEnumerable<string> aptitudes)
    {
        var hasFirstAptitude = aptitudes.Contains(talent.FirstAptitude?.Name);
        var hasSecondAptitude = aptitudes.Contains(talent.SecondAptitude?.Name);

        return hasFirstAptitude ^ hasSecondAptitude;
    }
}
