/*
 * Defines the Heavy Gunner speciality: +5 Toughness, a choice of Athletics or Survival, one Las or
 * Solid Projectile talent group, six aptitudes, three fixed skills and three fixed talents.
 * BuildSpecialityTalents yields a Weapon Training talent with no speciality set, and BuildXpCosts
 * returns null where Commissar returns a one-element array. The wounds modifier written to the
 * shared step is 10.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.speciality;

internal class HeavyGunnerBuilder : SpecialityBuilderBase {
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers() {
        yield return new CharacteristicModifierData(CharacteristicType.Toughness, 5);
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills() {
        yield return [
            CommonCreationStepBuilder.GetSkillByType(SkillType.Athletics),
            CommonCreationStepBuilder.GetSkillByType(SkillType.Survival)
        ];
    }

    protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() {
        yield return [
            CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Las"),
            CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Solid Projectile")
        ];
    }

    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes() {
        yield return new AptitudeBaseData(AptitudeType.General);
        yield return new AptitudeBaseData(AptitudeType.Toughness);
        yield return new AptitudeBaseData(AptitudeType.Leadership);
        yield return new AptitudeBaseData(AptitudeType.Tech);
        yield return new AptitudeBaseData(AptitudeType.Weapon);
        yield return new AptitudeBaseData(AptitudeType.Offence);
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills() {
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Intimidate);
        // Common Lore appears twice with different specialities, War and Imperial Guard, so each
        // is yielded as its own entry.
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.CommonLore, "War");
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.CommonLore, "Imperial Guard");
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents() {
        yield return CommonCreationStepBuilder.GetTalentByName("Iron Jaw");
        yield return CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Low-Tech");
        yield return CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Heavy");
    }

    /// <summary>
    /// Uses GetTalentLackingSpecialityByName rather than GetTalentByName, so this entry names
    /// Weapon Training with no speciality attached. The return type can stay non-nullable because
    /// the iterator body always yields exactly one item.
    /// </summary>
    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents() {
        yield return CommonCreationStepBuilder.GetTalentLackingSpecialityByName("Weapon Training");
    }

    protected override void BuildWoundsModifier() {
        _stepToBuild.WoundsModifier = 10;
    }


    /// <summary>
    /// Null here, where the Commissar, Ministorum Priest, Ogryn and Ratling builders return [300].
    /// </summary>
    protected override int[]? BuildXpCosts() {
        return null;
    }

    protected override string GetStepName() {
        return "Heavy Gunner";
    }
}
