/*
 * Narrows CommonCreationStepBuilder to what a chapter step needs. Most template methods are sealed
 * to return null, empty or NONE values. Chapter subclasses supply aptitudes, characteristic
 * modifiers, forced skills and talents, bonus text and step name. BuildCustomStepParts writes the
 * bonus and an optional restriction on other steps onto _stepToBuild. BuildFateThresholds,
 * BuildForcedTraits and BuildOtherStepChoicesRestriction are left overridable.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;
using System;
using System.Collections.Generic;

namespace CharacterManagementData.logic.chapter;

/// <summary>
/// Base for every space marine chapter
/// </summary>
public abstract class ChapterBuilderBase : CommonCreationStepBuilder
{
    /// <summary>
    /// Every concrete chapter must implement this; the returned text becomes the step's Bonus in
    /// BuildCustomStepParts.
    /// </summary>
    protected abstract string GetChapterBonus();

    /// <summary>
    /// Chapter steps never offer a wounds roll, and the method is sealed so subclasses cannot
    /// change that.
    /// </summary>
    protected sealed override bool BuildProvidesWoundsRoll()
    {
        return false;
    }

    protected sealed override void BuildCustomStepParts()
    {
        // Both values come from overridable hooks, so the concrete chapter's versions are the ones
        // stored.
        _stepToBuild.Bonus = GetChapterBonus();
        _stepToBuild.RestrictOtherStepChoicesData = BuildOtherStepChoicesRestriction();
    }

    protected override IEnumerable<int> BuildFateThresholds()
    {
        return null;
    }

    protected sealed override IEnumerable<SkillBaseData> BuildSpecialitySkills()
    {
        return null;
    }

    protected sealed override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
    {
        return null;
    }

    protected sealed override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        return null;
    }

    protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        return null;
    }

    protected override IEnumerable<TraitBaseData> BuildForcedTraits()
    {
        return null;
    }

    protected sealed override IEnumerable<TraitBaseData[]> BuildChoiceTraits()
    {
        return null;
    }

    protected sealed override CreationPointsData BuildCreationPointsData()
    {
        // Returns CreationPointsData.Empty instead of null, so the step carries an empty points
        // object.
        return CreationPointsData.Empty;
    }

    protected sealed override RollType BuildMutationRollType()
    {
        return RollType.NONE;
    }

    /// <summary>
    /// Max XP spending on Characteristics
    /// </summary>
    protected sealed override int[] BuildXpCosts()
    {
        return null;
    }

    /// <summary>
    /// This method is virtual, because his is the only creation step that changes/restricts choices on other steps.
    /// </summary>
    public virtual StandardAvailableStepChoicesRequest BuildOtherStepChoicesRestriction()
    {
        // By default there is no restriction; BlackTemplarsBuilder overrides this to limit choices
        // on the FORCED_TALENTS stage.
        return null;
    }

    protected sealed override IEnumerable<string> BuildTags()
    {
        // Returns an empty array rather than null, unlike the other empty parts of this class.
        return Array.Empty<string>();
    }
}
