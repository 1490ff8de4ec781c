/*
 * Defines the Medic speciality: +5 Intelligence, a skill choice of Scrutiny or Trade (Chymist),
 * two talent groups and six aptitudes. Its fixed skills are Medicae and Scholastic Lore
 * (Chymistry), and Low-Tech weapon training is its only fixed talent. BuildSpecialityTalents and
 * BuildXpCosts both return null, and the wounds modifier written to the shared step is 8.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.speciality;

internal class MedicBuilder : SpecialityBuilderBase {
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers() {
        yield return new CharacteristicModifierData(CharacteristicType.Intelligence, 5);
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills() {
        yield return [
            CommonCreationStepBuilder.GetSkillByType(SkillType.Scrutiny),
            CommonCreationStepBuilder.GetSkillByType(SkillType.Trade, "Chymist")
        ];
    }

    /// <summary>
    /// Each yielded array is one group. The first offers Cold Hearted or Jaded, and the second
    /// offers Las or Solid Projectile weapon training.
    /// </summary>
    protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() {
        yield return [
            CommonCreationStepBuilder.GetTalentByName("Cold Hearted"),
            CommonCreationStepBuilder.GetTalentByName("Jaded")
        ];
        yield return [
            CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Las"),
            CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Solid Projectile")
        ];
    }

    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes() {
        yield return new AptitudeBaseData(AptitudeType.General);
        yield return new AptitudeBaseData(AptitudeType.Finesse);
        yield return new AptitudeBaseData(AptitudeType.Knowledge);
        yield return new AptitudeBaseData(AptitudeType.Intelligence);
        yield return new AptitudeBaseData(AptitudeType.Weapon);
        yield return new AptitudeBaseData(AptitudeType.Discipline);
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills() {
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Medicae);
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.ScholasticLore, "Chymistry");
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents() {
        yield return CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Low-Tech");
    }

    /// <summary>
    /// A plain return, not an iterator, so the caller gets null itself rather than an empty
    /// sequence.
    /// </summary>
    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents() {
        return null;
    }

    protected override void BuildWoundsModifier() {
        // 8, below the 10 that Commissar and Heavy Gunner set.
        _stepToBuild.WoundsModifier = 8;
    }


    protected override int[]? BuildXpCosts() {
        return null;
    }

    protected override string GetStepName() {
        return "Medic";
    }
}
