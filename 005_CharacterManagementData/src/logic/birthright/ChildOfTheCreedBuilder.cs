/*
 * Describes the Child of the Creed birthright: one choice between the Knowledge and Fellowship
 * aptitudes plus the forced Iron Resolve talent, with no forced aptitudes or skills and "None" as
 * the additional text. Unlike the other two birthrights here, the class is public and sealed, so
 * nothing can derive from it.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.birthright;

public sealed class ChildOfTheCreedBuilder : BirthrightBuilderBase
{
    protected override string? GetStepName() => "Child of the Creed";

    protected override void BuildAdditionalText()
    {
        _stepToBuild.Additional = "None";
    }

    protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
    {
        // A single yielded array, so both aptitudes sit together in one group.
        yield return [new AptitudeBaseData(AptitudeType.KNOWLEDGE), new AptitudeBaseData(AptitudeType.FELLOWSHIP)];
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
        return null;
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        yield return GetTalentByName("Iron Resolve");
    }

    protected override IEnumerable<string>? BuildTags()
    {
        // Tags are lowercase and may be phrases such as "imperial creed"; several of them repeat
        // those of the Missionary career.
        yield return "faith";
        yield return "ecclesiarchy";
        yield return "imperial creed";
        yield return "preacher";
        yield return "religion";
        yield return "pilgrim";
        yield return "zealous";
        yield return "zealot";
        yield return "pilgrimage";
    }
}
