/*
 * Defines the Survivalist birthright, the only one of these builders with a talent choice group.
 * It offers Resistance to Heat, Cold or Poisons, forces the Perception aptitude and Tracking
 * skill, adds a 1d5+1 insanity roll and has no forced talent.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.birthright;

internal class SurvivalistBuilder : BirthrightBuilderBase
{
    protected override string GetStepName() =>
        "Survivalist";

    protected override void BuildAdditionalText() =>
        _stepToBuild.Additional =
            "You also gain 1d5+1 Insanity Points";

    protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
    {
        return default;
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        return default;
    }

    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        // The three TalentBaseData results are stored as IOneOrMoreTalents elements of one group.
        // Each names its specialization with mustProvideSpecialization false.
        yield return new IOneOrMoreTalents[]
        {
            CommonCreationStepBuilder.GetTalentByName("Resistance","Heat", mustProvideSpecialization: false),
            CommonCreationStepBuilder.GetTalentByName("Resistance","Cold", mustProvideSpecialization: false),
            CommonCreationStepBuilder.GetTalentByName("Resistance","Poisons", mustProvideSpecialization: false)
        };
    }

    protected override IEnumerable<AptitudeBaseData>? BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.PERCEPTION);
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.TRACKING);
    }

    protected sealed override CreationPointsData BuildCreationPointsData()
    {
        // INSANITY with a flat 1 and a D5 roll matches "1d5+1 Insanity Points"; keep it in step
        // with the Additional text.
        return new CreationPointsData(PointsChoiceType.INSANITY, 1, RollType.D5);
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        // Returns null, not an empty sequence, because Resistance is offered only through the
        // choice group above.
        return default;
    }

    protected override IEnumerable<string>? BuildTags()
    {
        yield return "wildernesses";
        yield return "nomadic";
        yield return "traveller";
        yield return "explorer";
        yield return "exploration";
        yield return "explorator";
        yield return "vagabond";
        yield return "horror";
        yield return "survival";
        yield return "self-preservation";
    }
}
