/*
 * Defines the Ogryn speciality with four characteristic modifiers: +10 Strength, +10 Toughness,
 * -15 Intelligence and -10 Agility, a net of -5. It offers Intimidate or Survival as a skill
 * choice and Die Hard or Iron Jaw as a talent choice, gives six aptitudes and fixes Heavy and
 * Solid Projectile weapon training. It overrides BuildForcedTraits to add seven traits and returns
 * null for both fixed skills and speciality talents. It sets wounds to 25 and has a single 300 XP
 * cost.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.speciality;

internal class OgrynBuilder : SpecialityBuilderBase {
    /// <summary>
    /// Negative amounts are passed as they stand, so the same modifier type both raises and lowers
    /// characteristics.
    /// </summary>
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers() {
        yield return new CharacteristicModifierData(CharacteristicType.Strength, 10);
        yield return new CharacteristicModifierData(CharacteristicType.Toughness, 10);
        yield return new CharacteristicModifierData(CharacteristicType.Intelligence, -15);
        yield return new CharacteristicModifierData(CharacteristicType.Agility, -10);
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills() {
        yield return [
            CommonCreationStepBuilder.GetSkillByType(SkillType.Intimidate),
            CommonCreationStepBuilder.GetSkillByType(SkillType.Survival)
        ];
    }

    protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() {
        yield return [
            CommonCreationStepBuilder.GetTalentByName("Die Hard"),
            CommonCreationStepBuilder.GetTalentByName("Iron Jaw")
        ];
    }

    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes() {
        yield return new AptitudeBaseData(AptitudeType.General);
        yield return new AptitudeBaseData(AptitudeType.Toughness);
        yield return new AptitudeBaseData(AptitudeType.Tech);
        yield return new AptitudeBaseData(AptitudeType.Fieldcraft);
        yield return new AptitudeBaseData(AptitudeType.Offence);
        yield return new AptitudeBaseData(AptitudeType.Perception);
    }

    /// <summary>
    /// No fixed skills. This is written as a plain return because an iterator body cannot return
    /// null.
    /// </summary>
    protected override IEnumerable<SkillBaseData>? BuildForcedSkills() {
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents() {
        yield return CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Heavy");
        yield return CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Solid Projectile");
    }

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents() {
        return null;
    }

    /// <summary>
    /// Three of the seven traits take a second numeric argument (2, 2 and 5). The rest are built
    /// from the trait type alone.
    /// </summary>
    protected override IEnumerable<TraitBaseData> BuildForcedTraits() {
        yield return new TraitBaseData(TraitType.Chameleonic);
        yield return new TraitBaseData(TraitType.RacialWeaponSkill, 2);
        yield return new TraitBaseData(TraitType.RacialWeaponTraining, 2);
        yield return new TraitBaseData(TraitType.BonusWounds, 5);
        yield return new TraitBaseData(TraitType.CumbersomeStature);
        yield return new TraitBaseData(TraitType.SoundConstitution);
        yield return new TraitBaseData(TraitType.NonIntegratedPowerSource);
    }

    protected override void BuildWoundsModifier() {
        // 25, the largest wounds modifier among these builders.
        _stepToBuild.WoundsModifier = 25;
    }


    protected override int[] BuildXpCosts() {
        return [300];
    }

    protected override string GetStepName() {
        return "Ogryn";
    }
}
