/*
 * Narrows CommonCreationStepBuilder for lures. Aptitudes, traits, characteristic modifiers, XP
 * costs and the wounds roll are sealed to null or false, so no lure can supply them. Creation
 * points, mutation roll, fate thresholds, disorder restriction and fate points get defaults that
 * subclasses may override.
 */
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.lure;

public abstract class LureBuilderBase : CommonCreationStepBuilder
{
    protected abstract void BuildAdditionalText();

    /// <summary>
    /// Runs the three lure-specific parts in a fixed order: disorder restriction, Additional text,
    /// then fate points. Being sealed, it lets subclasses change these parts only through those
    /// three hooks.
    /// </summary>
    protected sealed override void BuildCustomStepParts()
    {
        BuildHasDisorder();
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

    protected sealed override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes()
    {
        return null;
    }

    protected sealed override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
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

    /// <summary>
    /// Lures that grant no points keep CreationPointsData.Empty. InsaneBuilder, MutantBuilder,
    /// SeekerOfTruthHorizonsBuilder and UnnervingClarityBuilder override it with their own values.
    /// </summary>
    protected override CreationPointsData BuildCreationPointsData()
    {
        return CreationPointsData.Empty;
    }

    protected override RollType BuildMutationRollType()
    {
        return RollType.NONE;
    }

    protected sealed override int[] BuildXpCosts()
    {
        return null;
    }

    protected virtual void BuildHasDisorder()
    {
        // Sets the restriction to null explicitly, so a lure without a disorder leaves the field
        // null.
        _stepToBuild.RestrictionsForDisorderToChoose = null;
    }

    /// <summary>
    /// Does nothing by default. It is the last part BuildCustomStepParts runs.
    /// </summary>
    protected virtual void BuildFatePoints()
    {
    }
}
