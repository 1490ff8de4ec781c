/*
 * Supplies the two filter groups of the skills tab, yielded lazily in this order: colour (green,
 * yellow, red), then bought or not. Each filter pairs a display name with a check method of the
 * given SkillXpManager.
 */
using GuiBaseClasses.filtering.factory;
using GuiBaseClasses.logic.filtering.groups.standard;
using GuiBaseClasses.model.filtering;
using WH40kCharacterManager.data.dto.skill;
using WH40kCharacterManager.logic.skill;

namespace WH40kCharacterManager.gui.skill.factory;

/// <summary>The skills tab's filters: by colour (the character's matching aptitudes) and by whether the skill is bought.</summary>
public sealed class SkillFiltersSource : IStandardFiltersDefinitionSource<ISkillWithAptitudes>
{
    private readonly SkillXpManager _xpManager;

    public SkillFiltersSource(SkillXpManager xpManager)
    {
        _xpManager = xpManager;
    }

    public IEnumerable<IEnumerable<StandardFilterDefinition<ISkillWithAptitudes>>> GetFilterGroupDefinitions()
    {
        yield return new[]
        {
            Definition("Green", _xpManager.IsGreen),
            Definition("Yellow", _xpManager.IsYellow),
            Definition("Red", _xpManager.IsRed),
        };
        yield return new[]
        {
            Definition("Bought", _xpManager.IsBought),
            Definition("Not bought", _xpManager.IsNotBought),
        };
    }

    /// <summary>
    /// Each method group passed in converts to the CheckStandardFilter delegate.
    /// </summary>
    private static StandardFilterDefinition<ISkillWithAptitudes> Definition(string name, CheckStandardFilter<ISkillWithAptitudes> check)
        => new(name, check);
}
