/*
 * Fixes the parts every speciality shares, so subclasses supply only what differs. Each speciality
 * step reports a wounds roll, fate thresholds 8 and 10, a fate modifier of 1, empty creation
 * points, no mutation roll and no tags. Sealed overrides lock these values in. The trait and
 * characteristic-choice hooks stay unsealed and default to null, and the Tech-Priest and Weapon
 * Specialist builders override them.
 */
using System.Collections.Generic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.speciality;

public abstract class SpecialityBuilderBase : CommonCreationStepBuilder
{
    protected sealed override void BuildCustomStepParts()
    {
        // The subclass sets WoundsModifier first. FateModifier is then fixed at 1 for every
        // speciality.
        BuildWoundsModifier();
        _stepToBuild.FateModifier = 1;
    }

    protected abstract void BuildWoundsModifier();

    protected sealed override bool BuildProvidesWoundsRoll()
    {
        return true;
    }

    protected sealed override IEnumerable<int> BuildFateThresholds()
    {
        // Two thresholds, 8 and 10, identical for all specialities.
        return [8, 10];
    }

    protected sealed override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
    {
        return null;
    }

    protected sealed override IEnumerable<SkillBaseData>? BuildSpecialitySkills()
    {
        return null;
    }

    protected override IEnumerable<TraitBaseData>? BuildForcedTraits()
    {
        return null;
    }

    protected sealed override IEnumerable<TraitBaseData[]>? BuildChoiceTraits()
    {
        return null;
    }

    protected override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers()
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

    protected sealed override IEnumerable<string> BuildTags()
    {
        return [];
    }
}
