/*
 * Narrows CommonCreationStepBuilder to the few hooks a regiment type uses. Sealed overrides set
 * aptitudes, speciality skills and talents, traits, choice characteristic modifiers, XP costs and
 * custom parts to nothing. They also set the wounds roll to false, creation points to
 * CreationPointsData.Empty, the mutation roll to NONE and tags to an empty collection. Fate
 * thresholds and forced characteristic modifiers can still be overridden and default to null,
 * while the step name and the remaining skill and talent hooks are left to each regiment builder.
 */
using System.Collections.Generic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.regimentType;

public abstract class RegimentTypeBuilderBase : CommonCreationStepBuilder
{
    protected sealed override void BuildCustomStepParts()
    {
    }

    protected sealed override bool BuildProvidesWoundsRoll()
    {
        return false;
    }
    
    protected override IEnumerable<int>? BuildFateThresholds()
    {
        return null;
    }

    protected sealed override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
    {
        return null;
    }

    protected sealed override IEnumerable<AptitudeBaseData>? BuildForcedAptitudes()
    {
        return null;
    }

    protected sealed override IEnumerable<SkillBaseData>? BuildSpecialitySkills()
    {
        return null;
    }

    protected sealed override IEnumerable<TalentBaseData>? BuildSpecialityTalents()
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

    protected override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers()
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

    protected sealed override IEnumerable<string>? BuildTags()
    {
        // Tags is the only collection hook in this class that returns an empty collection instead
        // of null.
        return [];
    }
}
