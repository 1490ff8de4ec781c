/*
 * Describes the Born to Lead birthright with fixed grants only: the Leadership aptitude, the
 * Command skill and the Air of Authority talent, with no choice groups and "None" as the
 * additional text. The grants and tags are iterator methods, so their lookups run each time the
 * sequence is enumerated, not when the builder is created.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.birthright;

internal class BornToLeadBuilder : BirthrightBuilderBase
{
    protected override string GetStepName() => "Born to Lead";

    protected override void BuildAdditionalText()
    {
        _stepToBuild.Additional = "None";
    }

    /// <summary>
    /// The three choice hooks return null outright instead of being iterators, unlike the forced
    /// grants below.
    /// </summary>
    protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
    {
        return null;
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        return null;
    }

    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        return null;
    }

    protected override IEnumerable<AptitudeBaseData>? BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.LEADERSHIP);
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        yield return GetSkillByType(SkillType.COMMAND);
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        yield return GetTalentByName("Air of Authority");
    }

    protected override IEnumerable<string>? BuildTags()
    {
        yield return "leader";
        yield return "leadership";
        yield return "general";
        yield return "army";
        yield return "commander";
        yield return "principal";
        yield return "executive";
        yield return "boss";
        yield return "war";
        yield return "criminal";
    }
}
