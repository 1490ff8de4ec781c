/*
 * Defines the Weapon Specialist speciality. Instead of a fixed bonus it offers a choice of +5
 * Ballistic Skill or +5 Weapon Skill, and its forced modifiers and forced talents are null. Its
 * skill choice is Athletics or Survival, and its talent choice is Lasgun Barrage or Rapid Reload.
 * It adds six forced aptitudes and three forced skills. It grants three Weapon Training talents
 * with no speciality, a wounds modifier of 8 and no XP costs.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.speciality;

internal class WeaponSpecialistBuilder : SpecialityBuilderBase
{
    protected override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers()
    {
        // The only shown builder that overrides this base hook, which otherwise returns null; a
        // single group of two +5 alternatives.
        yield return [
            new CharacteristicModifierData(CharacteristicType.BALLISTIC_SKILL, 5),
            new CharacteristicModifierData(CharacteristicType.WEAPON_SKILL, 5)
        ];
    }

    protected override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers()
    {
        return null;
    }

    /// <summary>
    /// Unlike the other shown builders, the talent choice below has no Las or Solid Projectile
    /// group.
    /// </summary>
    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
    {
        yield return [
            GetSkillByType(SkillType.ATHLETICS),
            GetSkillByType(SkillType.SURVIVAL)
        ];
    }

    protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        yield return [
            GetTalentByName("Lasgun Barrage"),
            GetTalentByName("Rapid Reload")
        ];
    }

    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.AGILITY);
        yield return new AptitudeBaseData(AptitudeType.BALLISTIC_SKILL);
        yield return new AptitudeBaseData(AptitudeType.FELLOWSHIP);
        yield return new AptitudeBaseData(AptitudeType.FIELDCRAFT);
        yield return new AptitudeBaseData(AptitudeType.FINESSE);
        yield return new AptitudeBaseData(AptitudeType.WEAPON_SKILL);
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        // Declared nullable, yet it always yields three skills, two of them Common Lore with
        // different specialities.
        yield return GetSkillByType(SkillType.NAVIGATE_SURFACE);
        yield return GetSkillByType(SkillType.COMMON_LORE, "War");
        yield return GetSkillByType(SkillType.COMMON_LORE, "Imperial Guard");
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        // Each call yields its own entry, giving three Weapon Training talents without a
        // speciality, so removing a line lowers the count.
        yield return GetTalentLackingSpecialityByName("Weapon Training");
        yield return GetTalentLackingSpecialityByName("Weapon Training");
        yield return GetTalentLackingSpecialityByName("Weapon Training");
    }

    protected override void BuildWoundsModifier()
    {
        _stepToBuild.WoundsModifier = 8;
    }

    protected override int[]? BuildXpCosts()
    {
        // Null, as for the Sergeant, rather than the [300] used by other specialities.
        return null;
    }

    protected override string GetStepName()
    {
        return "Weapon Specialist";
    }
}
