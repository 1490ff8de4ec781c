/*
 * Shared base for every drawback builder. It pins the creation-step hooks that no drawback may
 * change: no wounds roll, aptitudes, traits, characteristic modifiers, mutation roll or tags. It
 * leaves fate thresholds, skills, creation points and XP costs overridable, and they default to
 * null or CreationPointsData.Empty. Each subclass must supply the abstract bonus text, and may
 * replace the "None" additional text.
 */
using System.Collections.Generic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.drawback;

public abstract class DrawbackBuilderBase : CommonCreationStepBuilder
{
    protected abstract string GetDrawbackBonus();

    /// <summary>
    /// Sealed, so every drawback fills its custom parts the same way: Additional comes from the
    /// overridable GetDrawbackAdditionalText and Bonus from the abstract GetDrawbackBonus.
    /// </summary>
    protected sealed override void BuildCustomStepParts()
    {
        _stepToBuild.Additional = GetDrawbackAdditionalText();
        _stepToBuild.Bonus = GetDrawbackBonus();
    }

    protected virtual string GetDrawbackAdditionalText()
    {
        return "None";
    }

    /// <summary>
    /// Drawbacks never grant a wounds roll, and the sealed override stops subclasses from turning
    /// one on.
    /// </summary>
    protected sealed override bool BuildProvidesWoundsRoll() => false;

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

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
    {
        return null;
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        return null;
    }

    protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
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
    /// Overridable, unlike the aptitude and trait hooks. LostHomeWorldBuilder replaces it with an
    /// Insanity roll and seals it again.
    /// </summary>
    protected override CreationPointsData BuildCreationPointsData()
    {
        return CreationPointsData.Empty;
    }

    protected sealed override RollType BuildMutationRollType()
    {
        return RollType.NONE;
    }

    protected override int[] BuildXpCosts()
    {
        return null;
    }

    /// <summary>
    /// Returns an empty collection rather than null, unlike most of the other hooks in this class.
    /// </summary>
    protected sealed override IEnumerable<string> BuildTags()
    {
        return [];
    }
}
