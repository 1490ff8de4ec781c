/*
 * Defines the Operator speciality: +5 Agility, a skill choice of Common Lore (Tech) or Navigate
 * Surface, one Las or Solid Projectile talent group and six aptitudes. Its fixed skills are
 * Operate Surface and Tech Use, and its fixed talents are Technical Knock and Low-Tech weapon
 * training. Speciality talents and XP costs are null, and the wounds modifier is 6.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.speciality;

internal class OperatorBuilder : SpecialityBuilderBase {
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers() {
        yield return new CharacteristicModifierData(CharacteristicType.Agility, 5);
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills() {
        // A single group can mix a skill with a speciality (Common Lore with Tech) and one without
        // (Navigate Surface).
        yield return [
            CommonCreationStepBuilder.GetSkillByType(SkillType.CommonLore, "Tech"),
            CommonCreationStepBuilder.GetSkillByType(SkillType.NavigateSurface)
        ];
    }

    protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() {
        yield return [
            CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Las"),
            CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Solid Projectile")
        ];
    }

    /// <summary>
    /// Six aptitudes. This set includes Defence, which no other builder here grants.
    /// </summary>
    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes() {
        yield return new AptitudeBaseData(AptitudeType.Social);
        yield return new AptitudeBaseData(AptitudeType.General);
        yield return new AptitudeBaseData(AptitudeType.Leadership);
        yield return new AptitudeBaseData(AptitudeType.Finesse);
        yield return new AptitudeBaseData(AptitudeType.Knowledge);
        yield return new AptitudeBaseData(AptitudeType.Defence);
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills() {
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.OperateSurface);
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.TechUse);
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents() {
        yield return CommonCreationStepBuilder.GetTalentByName("Technical Knock");
        yield return CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Low-Tech");
    }

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents() {
        return null;
    }

    protected override void BuildWoundsModifier() {
        // 6, the lowest wounds modifier here apart from Ratling's 5.
        _stepToBuild.WoundsModifier = 6;
    }


    protected override int[]? BuildXpCosts() {
        return null;
    }

    protected override string GetStepName() {
        return "Operator";
    }
}
