/*
 * Defines the Sergeant speciality, which gives +5 Fellowship. Its one skill choice is between
 * Navigate (Surface) and Scholastic Lore (Tactica Imperialis). Its two talent choice groups are
 * Air of Authority or Iron Discipline, and Las or Solid Projectile Weapon Training. It has seven
 * forced aptitudes, Command as its only forced skill, and Chain and Low-Tech Weapon Training. The
 * wounds modifier is 10, and there are no XP costs.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.speciality;

internal class SergeantBuilder : SpecialityBuilderBase
{
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
    {
        yield return new CharacteristicModifierData(CharacteristicType.FELLOWSHIP, 5);
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
    {
        yield return [
            GetSkillByType(SkillType.NAVIGATE_SURFACE),
            GetSkillByType(SkillType.SCHOLASTIC_LORE, "Tactica Imperialis")
        ];
    }

    protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        // Each yield is its own group of alternatives, so this builder produces two talent groups
        // in this order.
        yield return [
            GetTalentByName("Air of Authority"),
            GetTalentByName("Iron Discipline")
        ];
        yield return [
            GetTalentByName("Weapon Training", "Las"),
            GetTalentByName("Weapon Training", "Solid Projectile")
        ];
    }

    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
    {
        // Seven aptitudes, one more than the Psyker, Storm Trooper and Weapon Specialist and one
        // fewer than the Tech-Priest Enginseer.
        yield return new AptitudeBaseData(AptitudeType.DEFENCE);
        yield return new AptitudeBaseData(AptitudeType.FELLOWSHIP);
        yield return new AptitudeBaseData(AptitudeType.LEADERSHIP);
        yield return new AptitudeBaseData(AptitudeType.PERCEPTION);
        yield return new AptitudeBaseData(AptitudeType.STRENGTH);
        yield return new AptitudeBaseData(AptitudeType.TOUGHNESS);
        yield return new AptitudeBaseData(AptitudeType.WEAPON_SKILL);
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        yield return GetSkillByType(SkillType.COMMAND);
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        yield return GetTalentByName("Weapon Training", "Chain");
        yield return GetTalentByName("Weapon Training", "Low-Tech");
    }

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents()
    {
        return null;
    }

    protected override void BuildWoundsModifier()
    {
        // 10 sits between the Psyker's 8 and the Storm Trooper's 12.
        _stepToBuild.WoundsModifier = 10;
    }

    protected override int[]? BuildXpCosts()
    {
        // Null rather than an array, unlike the builders that return [300].
        return null;
    }

    protected override string GetStepName()
    {
        return "Sergeant";
    }
}
