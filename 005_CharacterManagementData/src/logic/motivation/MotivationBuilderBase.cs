/*
 * Shared base for the motivation steps, built on CommonCreationStepBuilder. It seals off skills,
 * traits, characteristic modifiers, the wounds roll, the mutation roll and XP costs, so no
 * motivation can supply them. Aptitudes, talents, tags, the step name and the extra text are left
 * to subclasses. The custom step part runs BuildAdditionalText and then the optional
 * BuildFatePoints. Creation points default to CreationPointsData.Empty and Fate thresholds to
 * null, and both can still be overridden.
 */
using System.Collections.Generic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.motivation;

public abstract class MotivationBuilderBase : CommonCreationStepBuilder
{
    protected abstract void BuildAdditionalText();

    /// <summary>
    /// This method is sealed, so every motivation runs the same order: the text first, then any
    /// Fate change.
    /// </summary>
    protected sealed override void BuildCustomStepParts()
    {
        BuildAdditionalText();
        BuildFatePoints();
    }

    protected sealed override bool BuildProvidesWoundsRoll()
    {
        return false;
    }

    protected override IEnumerable<int> BuildFateThresholds()
    {
        return null;
    }

    protected sealed override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
    {
        return null;
    }

    protected sealed override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        return null;
    }

    protected sealed override IEnumerable<SkillBaseData> BuildSpecialitySkills()
    {
        return null;
    }

    protected sealed override IEnumerable<TraitBaseData> BuildForcedTraits()
    {
        return null;
    }

    protected sealed override IEnumerable<TraitBaseData[]> BuildChoiceTraits()
    {
        return null;
    }

    protected sealed override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
    {
        return null;
    }

    protected sealed override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers()
    {
        return null;
    }

    protected override CreationPointsData BuildCreationPointsData() 
        => CreationPointsData.Empty;

    protected sealed override RollType BuildMutationRollType()
    {
        return RollType.NONE;
    }

    protected sealed override int[] BuildXpCosts()
    {
        return null;
    }

    /// <summary>
    /// This is a no-op by default. Fortune overrides it to set a Fate modifier.
    /// </summary>
    protected virtual void BuildFatePoints() { }
}
