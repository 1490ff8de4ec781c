/*
 * Describes the Seneschal career: four forced aptitudes, no forced skills, two skill choice
 * groups, and one Weapon Training choice among Las, Solid Projectile and Low-Tech. The Fate point
 * and Degree of Success rules are held only in the additional text.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.career;

internal class SeneschalBuilder : CareerBuilderBase
{
    protected override string GetStepName() => "Seneschal";

    protected override void BuildAdditionalText()
    {
        _stepToBuild.Additional = "You may spend a Fate point to automatically succeed at any Lore " +
                                  "or Logic test. Doing so means that the test is resolved in " +
                                  "the minimum time required. In addition, " +
                                  "the Seneschal adds one bonus Degree of Success to any Commerce, Inquiry or Evaluate test.";
    }

    protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
    {
        return null;
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        // Two arrays yielded in turn give two separate groups: Commerce or Inquiry, then Logic or
        // Trade (Linguist). The order of the yields sets the order of the groups in the sequence.
        yield return
        [
            GetSkillByType(SkillType.COMMERCE),
            GetSkillByType(SkillType.INQUIRY)
        ];
        yield return
        [
            GetSkillByType(SkillType.LOGIC),
            GetSkillByType(SkillType.TRADE, "Linguist")
        ];
    }

    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        // The same three options as Treasure Hunter and Void-Master. Each of those builders builds
        // its own list, so a change here does not reach them.
        yield return
        [
            GetTalentByName("Weapon Training", "Las", forceSpeciality: false),
            GetTalentByName("Weapon Training", "Solid Projectile", forceSpeciality: false),
            GetTalentByName("Weapon Training", "Low-Tech", forceSpeciality: false)
        ];
    }

    protected override IEnumerable<AptitudeBaseData>? BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.LEADERSHIP);
        yield return new AptitudeBaseData(AptitudeType.GENERAL);
        yield return new AptitudeBaseData(AptitudeType.WILLPOWER);
        yield return new AptitudeBaseData(AptitudeType.TECH);
    }

    /// <summary>
    /// Returns null rather than an empty iterator; every skill this career grants comes from the
    /// choice groups.
    /// </summary>
    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents()
    {
        return null;
    }

    protected override int[]? BuildXpCosts()
    {
        return null;
    }

    protected override IEnumerable<string>? BuildTags()
    {
        // Twelve lowercase tags; "trader" and "commerce" echo the Commerce choice.
        yield return "bureaucrat";
        yield return "scribe";
        yield return "bureaucracy";
        yield return "scholar";
        yield return "lore";
        yield return "knowledge";
        yield return "official";
        yield return "trader";
        yield return "trade";
        yield return "commerce";
        yield return "administration";
        yield return "logistics";
    }
}
