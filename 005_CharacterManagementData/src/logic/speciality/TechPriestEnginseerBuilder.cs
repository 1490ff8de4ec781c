/*
 * Defines the Tech-Priest Enginseer speciality, which gives +5 Intelligence. Its skill choice is
 * Forbidden Lore (Archeotech) or Logic. Its two talent groups are Cold Hearted or Technical Knock,
 * and Las or Solid Projectile Weapon Training. It has eight forced aptitudes, four forced skills,
 * two Mechadendrite Use talents and Power Weapon Training. It is the only shown speciality with a
 * forced trait, Implanted, and it uses a wounds modifier of 8 and an XP cost of 300.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.speciality;

internal class TechPriestEnginseerBuilder : SpecialityBuilderBase
{
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
    {
        yield return new CharacteristicModifierData(CharacteristicType.INTELLIGENCE, 5);
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
    {
        yield return [
            GetSkillByType(SkillType.FORBIDDEN_LORE, "Archeotech"),
            GetSkillByType(SkillType.LOGIC)
        ];
    }

    protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        yield return [
            GetTalentByName("Cold Hearted"),
            GetTalentByName("Technical Knock")
        ];
        yield return [
            GetTalentByName("Weapon Training", "Las"),
            GetTalentByName("Weapon Training", "Solid Projectile")
        ];
    }

    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
    {
        // Eight aptitudes, the most of any shown speciality.
        yield return new AptitudeBaseData(AptitudeType.BALLISTIC_SKILL);
        yield return new AptitudeBaseData(AptitudeType.INTELLIGENCE);
        yield return new AptitudeBaseData(AptitudeType.KNOWLEDGE);
        yield return new AptitudeBaseData(AptitudeType.STRENGTH);
        yield return new AptitudeBaseData(AptitudeType.TECH);
        yield return new AptitudeBaseData(AptitudeType.TOUGHNESS);
        yield return new AptitudeBaseData(AptitudeType.WEAPON_SKILL);
        yield return new AptitudeBaseData(AptitudeType.WILLPOWER);
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        // Common Lore and Forbidden Lore are different skill types, so both Adeptus Mechanicus
        // entries are kept as separate skills.
        yield return GetSkillByType(SkillType.COMMON_LORE, "Adeptus Mechanicus");
        yield return GetSkillByType(SkillType.COMMON_LORE, "Tech");
        yield return GetSkillByType(SkillType.FORBIDDEN_LORE, "Adeptus Mechanicus");
        yield return GetSkillByType(SkillType.TECH_USE);
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        // One talent name appears twice with different specialities, Weapon and Utility, and gives
        // two separate entries.
        yield return GetTalentByName("Mechadendrite Use", "Weapon");
        yield return GetTalentByName("Mechadendrite Use", "Utility");
        yield return GetTalentByName("Weapon Training", "Power");
    }

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents()
    {
        return null;
    }

    /// <summary>
    /// Overrides the base default of null; no other shown speciality does.
    /// </summary>
    protected override IEnumerable<TraitBaseData> BuildForcedTraits()
    {
        yield return new TraitBaseData(TraitType.IMPLANTED);
    }

    /// <summary>
    /// Same value as the Sanctioned Psyker and the Weapon Specialist.
    /// </summary>
    protected override void BuildWoundsModifier()
    {
        _stepToBuild.WoundsModifier = 8;
    }

    protected override int[]? BuildXpCosts()
    {
        return [300];
    }

    protected override string GetStepName()
    {
        return "Tech-Priest Enginseer";
    }
}
