/*
 * Fixes the step parts that no training varies: no wounds roll, no chosen aptitudes, skills,
 * traits or characteristic modifiers, no forced traits, empty creation points, no mutation roll,
 * no XP costs and no tags. Subclasses supply the name, forced grants, talent choices and bonus
 * text. The bonus is written onto the step through BuildCustomStepParts.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.training;

internal abstract class TrainingBuilderBase : CommonCreationStepBuilder
{
    protected sealed override void BuildCustomStepParts()
    {
        // _stepToBuild comes from the base builder; a null bonus is stored as it is.
        _stepToBuild.Bonus = GetTrainingBonus();
    }

    protected sealed override bool BuildProvidesWoundsRoll()
    {
        return false;
    }

    /// <summary>
    /// Left overridable, unlike the sealed parts, so a training can add fate thresholds.
    /// </summary>
    protected override IEnumerable<int>? BuildFateThresholds()
    {
        return null;
    }

    protected sealed override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
    {
        return null;
    }

    protected sealed override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        return null;
    }

    protected sealed override IEnumerable<TraitBaseData>? BuildForcedTraits()
    {
        return null;
    }

    protected sealed override IEnumerable<TraitBaseData[]>? BuildChoiceTraits()
    {
        return null;
    }

    protected sealed override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers()
    {
        return null;
    }

    protected sealed override CreationPointsData BuildCreationPointsData()
    {
        return CreationPointsData.Empty;
    }

    protected sealed override RollType BuildMutationRollType()
    {
        return RollType.NONE;
    }

    protected sealed override int[]? BuildXpCosts()
    {
        return null;
    }

    protected sealed override IEnumerable<string> BuildTags()
    {
        // Tags return an empty array rather than null, which fits the non-nullable return type.
        return Array.Empty<string>();
    }

    protected abstract string? GetTrainingBonus();
}
