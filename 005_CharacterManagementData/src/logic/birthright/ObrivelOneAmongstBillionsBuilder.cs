/*
 * Defines the Obrivel One Amongst Billions birthright. It keeps the step name, skill group,
 * Willpower aptitude and tags of OneAmongstBillionsBuilder but grants Unremarkable instead of Face
 * in a Crowd. ObrivelBirthrightsFactory uses this builder and StandardBirthrightsFactory uses the
 * other, so the two steps share one display name.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.birthright;

internal class ObrivelOneAmongstBillionsBuilder : BirthrightBuilderBase
{
    protected override string GetStepName() =>
        "One Amongst Billions";

    protected override void BuildAdditionalText() =>
        _stepToBuild.Additional =
            "None";

    protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
    {
        return default;
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        // Both skills are fetched by the lacking-speciality lookup with a type alone. Together
        // they form one two-entry group of Linguistics or Trade.
        yield return new[]
        {
            CommonCreationStepBuilder.GetSkillLackingSpecialityByType(SkillType.LINGUISTICS),
            CommonCreationStepBuilder.GetSkillLackingSpecialityByType(SkillType.TRADE)
        };
    }

    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        return default;
    }

    protected override IEnumerable<AptitudeBaseData>? BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.WILLPOWER);
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        return default;
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        // This talent is the only grant that differs from OneAmongstBillionsBuilder.
        yield return CommonCreationStepBuilder.GetTalentByName("Unremarkable",mustProvideSpecialization: false);
    }

    protected override IEnumerable<string>? BuildTags()
    {
        yield return "unremarkable";
        yield return "common";
        yield return "regular";
        yield return "commoner";
        yield return "ordinary";
    }
}
