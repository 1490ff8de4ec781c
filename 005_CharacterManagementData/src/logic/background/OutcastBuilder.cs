/*
 * Describes the Outcast background step: an Agility-or-Fellowship aptitude choice, one skill
 * choice, four forced skills, a forced Chain weapon training talent with a choice between Las and
 * Solid Projectile, a Fatigue bonus text and four tags. It overrides no trait builder.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.background;

internal sealed class OutcastBuilder : BackgroundBuilderBase
{
    protected override string GetStepName() => "Outcast";

    protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
    {
        yield return [new(AptitudeType.AGILITY), new(AptitudeType.FELLOWSHIP)];
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        yield return [GetSkillByType(SkillType.ACROBATICS), GetSkillByType(SkillType.SLEIGHT_OF_HAND)];
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        // Common Lore carries the speciality Underworld; the other three forced skills are looked
        // up by type alone.
        yield return GetSkillByType(SkillType.COMMON_LORE, "Underworld");
        yield return GetSkillByType(SkillType.DECEIVE);
        yield return GetSkillByType(SkillType.DODGE);
        yield return GetSkillByType(SkillType.STEALTH);
    }

    /// <summary>
    /// Returns null here instead of a sequence of speciality skills.
    /// </summary>
    protected override IEnumerable<SkillBaseData>? BuildSpecialitySkills() => null;

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        // Weapon Training is named with a speciality string; the same talent name with other
        // specialities appears in the choice below.
        yield return GetTalentByName("Weapon Training", "Chain");
    }

    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        yield return [GetTalentByName("Weapon Training", "Las"), GetTalentByName("Weapon Training", "Solid Projectile")];
    }

    protected override string GetBonus()
        => "Never Quit: An Outcast character counts his Toughness bonus as two higher for purposes of determining Fatigue.";

    protected override IEnumerable<string> BuildTags()
    {
        yield return "underworld";
        yield return "criminal";
        yield return "ganger";
        yield return "outlaw";
    }
}
