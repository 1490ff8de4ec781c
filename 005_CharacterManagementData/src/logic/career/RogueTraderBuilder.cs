/*
 * Describes the Rogue Trader career: four forced aptitudes, the Evaluate skill, one choice among
 * Command, Commerce and Charm, and a Weapon Training talent with no speciality fixed. The +10
 * bonus to an ally exists only in the additional text.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.career;

internal class RogueTraderBuilder : CareerBuilderBase
{
    protected override string? GetStepName() => "Rogue Trader";

    protected override void BuildAdditionalText()
    {
        _stepToBuild.Additional = "As a free action, once per round, the Rogue Trader may grant an ally" +
                                  " that he can see and who can hear him +10 to any one test";
    }

    protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
    {
        return null;
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        // A single group of three skills; the aptitude and talent choice hooks return null
        // instead.
        yield return
        [
            GetSkillByType(SkillType.COMMAND),
            GetSkillByType(SkillType.COMMERCE),
            GetSkillByType(SkillType.CHARM)
        ];
    }

    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        return null;
    }

    protected override IEnumerable<AptitudeBaseData>? BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.LEADERSHIP);
        yield return new AptitudeBaseData(AptitudeType.GENERAL);
        yield return new AptitudeBaseData(AptitudeType.TOUGHNESS);
        yield return new AptitudeBaseData(AptitudeType.PERCEPTION);
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        yield return GetSkillByType(SkillType.EVALUATE);
    }

    /// <summary>
    /// Here Weapon Training comes through the speciality hook with no speciality set. Missionary,
    /// Seneschal, Treasure Hunter and Void-Master instead list concrete specialities as a choice
    /// group.
    /// </summary>
    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents()
    {
        yield return GetTalentLackingSpecialityByName("Weapon Training", forceSpeciality: false);
    }

    protected override int[]? BuildXpCosts()
    {
        return null;
    }

    protected override IEnumerable<string>? BuildTags()
    {
        // Fifteen lowercase tags. "leader" also appears in Born to Lead, and explorer,
        // exploration, explorator and traveller recur in Treasure Hunter.
        yield return "elite";
        yield return "wealthy";
        yield return "family";
        yield return "inheritance";
        yield return "descendant";
        yield return "warrant of trade";
        yield return "influencial";
        yield return "rich";
        yield return "leader";
        yield return "explorer";
        yield return "exploration";
        yield return "explorator";
        yield return "traveller";
        yield return "privileged";
        yield return "luxury";
    }
}
