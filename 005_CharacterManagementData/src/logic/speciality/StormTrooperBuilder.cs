/*
 * Defines the Storm Trooper speciality, which gives +5 Toughness. It has two skill choice groups,
 * Dodge or Parry and Intimidate or Security. It also has two talent groups, Quick Draw or Rapid
 * Reload and Las or Solid Projectile Weapon Training. It adds six forced aptitudes, Awareness,
 * Scholastic Lore (Tactica Imperialis) and Stealth, and the Takedown and Low-Tech talents. The
 * wounds modifier is 12 and the XP cost is 300.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.speciality;

internal class StormTrooperBuilder : SpecialityBuilderBase
{
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
    {
        yield return new CharacteristicModifierData(CharacteristicType.TOUGHNESS, 5);
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
    {
        // The first of two separate skill groups; each yield adds one group.
        yield return [
            GetSkillByType(SkillType.DODGE),
            GetSkillByType(SkillType.PARRY)
        ];
        yield return [
            GetSkillByType(SkillType.INTIMIDATE),
            GetSkillByType(SkillType.SECURITY)
        ];
    }

    protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        yield return [
            GetTalentByName("Quick Draw"),
            GetTalentByName("Rapid Reload")
        ];
        yield return [
            GetTalentByName("Weapon Training", "Las"),
            GetTalentByName("Weapon Training", "Solid Projectile")
        ];
    }

    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.AGILITY);
        yield return new AptitudeBaseData(AptitudeType.BALLISTIC_SKILL);
        yield return new AptitudeBaseData(AptitudeType.FIELDCRAFT);
        yield return new AptitudeBaseData(AptitudeType.FINESSE);
        yield return new AptitudeBaseData(AptitudeType.OFFENCE);
        yield return new AptitudeBaseData(AptitudeType.TOUGHNESS);
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        yield return GetSkillByType(SkillType.AWARENESS);
        // Tactica Imperialis is forced here but is only an option in the Sergeant's skill choice.
        yield return GetSkillByType(SkillType.SCHOLASTIC_LORE, "Tactica Imperialis");
        yield return GetSkillByType(SkillType.STEALTH);
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        yield return GetTalentByName("Takedown");
        yield return GetTalentByName("Weapon Training", "Low-Tech");
    }

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents()
    {
        return null;
    }

    protected override void BuildWoundsModifier()
    {
        // 12 is the largest wounds modifier among the shown specialities.
        _stepToBuild.WoundsModifier = 12;
    }

    protected override int[]? BuildXpCosts()
    {
        // One XP cost of 300, the same as the Psyker and the Tech-Priest Enginseer.
        return [300];
    }

    protected override string GetStepName()
    {
        return "Storm Trooper";
    }
}
