/*
 * Defines the Commissar speciality by overriding the hooks of SpecialityBuilderBase. It supplies a
 * +5 Fellowship modifier, one skill group, two talent groups, seven aptitudes, two fixed lore
 * skills and three fixed talents, along with a wounds modifier of 10 and a single 300 XP cost. The
 * iterator overrides do not build their data when called. The CommonCreationStepBuilder lookups
 * run when the result is enumerated, and again each time it is enumerated.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.speciality;

internal class CommissarBuilder : SpecialityBuilderBase {
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers() {
        yield return new CharacteristicModifierData(CharacteristicType.Fellowship, 5);
    }

    /// <summary>
    /// One array is yielded, so there is a single group here, holding Command and Intimidate.
    /// </summary>
    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills() {
        yield return [
            CommonCreationStepBuilder.GetSkillByType(SkillType.Command),
            CommonCreationStepBuilder.GetSkillByType(SkillType.Intimidate)
        ];
    }

    /// <summary>
    /// Two arrays are yielded, which gives two separate groups: Cold Hearted or Unshakeable Faith,
    /// and Las or Solid Projectile weapon training.
    /// </summary>
    protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() {
        yield return [
            CommonCreationStepBuilder.GetTalentByName("Cold Hearted"),
            CommonCreationStepBuilder.GetTalentByName("Unshakeable Faith")
        ];
        yield return [
            CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Las"),
            CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Solid Projectile")
        ];
    }

    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes() {
        yield return new AptitudeBaseData(AptitudeType.Social);
        yield return new AptitudeBaseData(AptitudeType.Leadership);
        yield return new AptitudeBaseData(AptitudeType.Tactical);
        yield return new AptitudeBaseData(AptitudeType.Technical);
        yield return new AptitudeBaseData(AptitudeType.Weapon);
        yield return new AptitudeBaseData(AptitudeType.Perception);
        yield return new AptitudeBaseData(AptitudeType.Discipline);
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills() {
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.CommonLore, "Imperial Guard");
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.ScholasticLore, "Tactica Imperialis");
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents() {
        yield return CommonCreationStepBuilder.GetTalentByName("Air of Authority");
        yield return CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Bolt");
        yield return CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Chain");
    }

    /// <summary>
    /// Returns null itself rather than an empty sequence. A method that contains yield cannot
    /// return a value, so the overrides that return null are written without an iterator.
    /// </summary>
    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents() {
        return null;
    }

    protected override void BuildWoundsModifier() {
        // Writes straight onto the step held by the base class instead of returning a value as the
        // other hooks do.
        _stepToBuild.WoundsModifier = 10;
    }


    protected override int[] BuildXpCosts() {
        return [300];
    }

    protected override string GetStepName() {
        return "Commissar";
    }
}
