/*
 * Sets the common shape of the birthright steps derived from it. Sealed overrides fix the wounds
 * roll to false and return null for the specialities, forced and choice traits, and characteristic
 * modifiers of the creation-step base builder. A subclass is left to supply the additional text,
 * aptitudes, skills, talents and tags, and may still replace a few unsealed defaults.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.birthright;

public abstract class BirthrightBuilderBase : CommonCreationStepBuilder
{
    protected abstract void BuildAdditionalText();
    /// <summary>
    /// Sealed, so a birthright cannot add custom parts of its own. The only hook left is
    /// BuildAdditionalText, which each subclass uses to set the Additional text on _stepToBuild.
    /// </summary>
    protected sealed override void BuildCustomStepParts() => BuildAdditionalText();
    protected sealed override bool BuildProvidesWoundsRoll() => false;
    /// <summary>
    /// Left unsealed, as are the creation points, mutation roll and XP costs below, so a birthright
    /// may replace them. Contaminated Environs replaces the creation points and the mutation roll.
    /// </summary>
    protected override IEnumerable<int>? BuildFateThresholds() => null;

    protected sealed override IEnumerable<SkillBaseData>? BuildSpecialitySkills() => null;

    protected sealed override IEnumerable<TalentBaseData>? BuildSpecialityTalents() => null;

    protected sealed override IEnumerable<TraitBaseData>? BuildForcedTraits() => null;

    protected sealed override IEnumerable<TraitBaseData[]>? BuildChoiceTraits() => null;

    protected sealed override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers() => null;

    protected sealed override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers() => null;

    protected override CreationPointsData BuildCreationPointsData() => CreationPointsData.Empty;

    protected override RollType BuildMutationRollType() => RollType.NONE;

    protected override int[]? BuildXpCosts() => null;
}
