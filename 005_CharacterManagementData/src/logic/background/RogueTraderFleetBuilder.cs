/*
 * Describes the Rogue Trader Fleet background step: a Finesse-or-Social aptitude choice, Commerce
 * or Charm, four forced skills, forced Solid Projectile weapon training with a Las-or-Shock
 * choice, an acquisition bonus text and five tags.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.background;

internal sealed class RogueTraderFleetBuilder : BackgroundBuilderBase
{
    protected override string GetStepName() => "Rogue Trader Fleet";

    protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
    {
        yield return [new(AptitudeType.FINESSE), new(AptitudeType.SOCIAL)];
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        yield return [GetSkillByType(SkillType.COMMERCE), GetSkillByType(SkillType.CHARM)];
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        yield return GetSkillByType(SkillType.AWARENESS);
        // Common Lore gets the fixed speciality Rogue Traders.
        yield return GetSkillByType(SkillType.COMMON_LORE, "Rogue Traders");
        // Linguistics goes through GetSkillLackingSpecialityByType rather than GetSkillByType, the
        // only forced skill here built that way, so this builder gives it no speciality.
        yield return GetSkillLackingSpecialityByType(SkillType.LINGUISTICS);
        yield return GetSkillByType(SkillType.OPERATE_VOIDSHIP);
    }

    protected override IEnumerable<SkillBaseData>? BuildSpecialitySkills() => null;

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        // Solid Projectile is forced here, while the Outcast builder offers it only as a choice.
        yield return GetTalentByName("Weapon Training", "Solid Projectile");
    }

    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        yield return [GetTalentByName("Weapon Training", "Las"), GetTalentByName("Weapon Training", "Shock")];
    }

    protected override string GetBonus()
        => "A Rogue Trader Fleet character has travelled beyond the Imperium's borders: he counts xenos artefacts and "
           + "wares of distant worlds as one step more available when acquiring them.";

    protected override IEnumerable<string> BuildTags()
    {
        yield return "vessel";
        yield return "void";
        yield return "trade";
        yield return "xenos";
        yield return "explorer";
    }
}
