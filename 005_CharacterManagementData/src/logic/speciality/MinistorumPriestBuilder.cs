/*
 * Defines the Ministorum Priest speciality: +5 Fellowship, a skill choice of Charm or Inquiry, one
 * Las or Solid Projectile talent group and seven aptitudes. It also gives three lore skills and
 * four fixed talents. BuildSpecialityTalents yields a Hatred talent with no speciality set, the
 * wounds modifier is 9 and the XP cost array holds a single 300.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.speciality;

internal class MinistorumPriestBuilder : SpecialityBuilderBase {
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers() {
        yield return new CharacteristicModifierData(CharacteristicType.Fellowship, 5);
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills() {
        yield return [
            CommonCreationStepBuilder.GetSkillByType(SkillType.Charm),
            CommonCreationStepBuilder.GetSkillByType(SkillType.Inquiry)
        ];
    }

    protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() {
        yield return [
            CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Las"),
            CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Solid Projectile")
        ];
    }

    /// <summary>
    /// Seven aptitudes, the same count as Commissar's, but this set includes Psyker and Fieldcraft.
    /// </summary>
    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes() {
        yield return new AptitudeBaseData(AptitudeType.Leadership);
        yield return new AptitudeBaseData(AptitudeType.Technical);
        yield return new AptitudeBaseData(AptitudeType.Weapon);
        yield return new AptitudeBaseData(AptitudeType.Psyker);
        yield return new AptitudeBaseData(AptitudeType.Fieldcraft);
        yield return new AptitudeBaseData(AptitudeType.Perception);
        yield return new AptitudeBaseData(AptitudeType.Discipline);
    }

    /// <summary>
    /// One lore from each kind used in this document: Common (Ecclesiarchy), Forbidden (Heresy) and
    /// Scholastic (Imperial Creed).
    /// </summary>
    protected override IEnumerable<SkillBaseData> BuildForcedSkills() {
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.CommonLore, "Ecclesiarchy");
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.ForbiddenLore, "Heresy");
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.ScholasticLore, "Imperial Creed");
    }

    /// <summary>
    /// Unshakeable Faith is fixed here, whereas Commissar only offers it as one side of a choice.
    /// </summary>
    protected override IEnumerable<TalentBaseData> BuildForcedTalents() {
        yield return CommonCreationStepBuilder.GetTalentByName("Unshakeable Faith");
        yield return CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Chain");
        yield return CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Flame");
        yield return CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Low-Tech");
    }

    /// <summary>
    /// Declared nullable, but because the body uses yield it never returns null. It always yields
    /// one Hatred talent that lacks its speciality.
    /// </summary>
    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents() {
        yield return CommonCreationStepBuilder.GetTalentLackingSpecialityByName("Hatred");
    }

    protected override void BuildWoundsModifier() {
        // 9, between Medic's 8 and Commissar's 10.
        _stepToBuild.WoundsModifier = 9;
    }


    protected override int[] BuildXpCosts() {
        return [300];
    }

    protected override string GetStepName() {
        return "Ministorum Priest";
    }
}
