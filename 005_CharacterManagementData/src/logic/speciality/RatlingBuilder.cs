/*
 * Defines the Ratling speciality: +10 Perception, +10 Fellowship and -10 Toughness, a net of +10.
 * It offers Awareness or Stealth as a skill choice and a talent group in which one option bundles
 * several talents. It gives seven aptitudes, two fixed skills and three fixed talents. It
 * overrides BuildForcedTraits with a single BonusWounds trait of 3, sets wounds to 5 and has a
 * single 300 XP cost.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.speciality;

internal class RatlingBuilder : SpecialityBuilderBase {
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers() {
        yield return new CharacteristicModifierData(CharacteristicType.Perception, 10);
        yield return new CharacteristicModifierData(CharacteristicType.Fellowship, 10);
        yield return new CharacteristicModifierData(CharacteristicType.Toughness, -10);
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills() {
        yield return [
            CommonCreationStepBuilder.GetSkillByType(SkillType.Awareness),
            CommonCreationStepBuilder.GetSkillByType(SkillType.Stealth)
        ];
    }

    /// <summary>
    /// The array has two entries, not four. The MultipleTalents collection initializer bundles the
    /// three Heightened Senses talents (Sight, Smell and Taste) into one IOneOrMoreTalents option,
    /// set against Light Sleeper alone.
    /// </summary>
    protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() {
        yield return [
            new MultipleTalents {
                CommonCreationStepBuilder.GetTalentByName("Heightened Senses", "Sight"),
                CommonCreationStepBuilder.GetTalentByName("Heightened Senses", "Smell"),
                CommonCreationStepBuilder.GetTalentByName("Heightened Senses", "Taste")
            },
            CommonCreationStepBuilder.GetTalentByName("Light Sleeper")
        ];
    }

    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes() {
        yield return new AptitudeBaseData(AptitudeType.Social);
        yield return new AptitudeBaseData(AptitudeType.General);
        yield return new AptitudeBaseData(AptitudeType.Leadership);
        yield return new AptitudeBaseData(AptitudeType.Finesse);
        yield return new AptitudeBaseData(AptitudeType.Tactical);
        yield return new AptitudeBaseData(AptitudeType.Weapon);
        yield return new AptitudeBaseData(AptitudeType.Psyker);
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills() {
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Deceive);
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Trade, "Cook");
    }

    /// <summary>
    /// Las and Solid Projectile weapon training are both fixed here, while Commissar, Heavy Gunner,
    /// Medic, Ministorum Priest and Operator offer them as a choice.
    /// </summary>
    protected override IEnumerable<TalentBaseData> BuildForcedTalents() {
        yield return CommonCreationStepBuilder.GetTalentByName("Deadeye Shot");
        yield return CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Las");
        yield return CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Solid Projectile");
    }

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents() {
        return null;
    }

    /// <summary>
    /// Just one trait, BonusWounds with an argument of 3. The Ogryn builder passes 5 for the same
    /// trait.
    /// </summary>
    protected override IEnumerable<TraitBaseData> BuildForcedTraits() {
        yield return new TraitBaseData(TraitType.BonusWounds, 3);
    }

    protected override void BuildWoundsModifier() {
        // 5, the smallest wounds modifier among these builders.
        _stepToBuild.WoundsModifier = 5;
    }

    /// <summary>
    /// A one-element array holding 300, the same as Commissar, Ministorum Priest and Ogryn.
    /// </summary>
    protected override int[] BuildXpCosts() {
        return [300];
    }

    protected override string GetStepName() {
        return "Ratling";
    }
}
