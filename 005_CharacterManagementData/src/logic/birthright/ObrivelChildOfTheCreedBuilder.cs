/*
 * Defines the Obrivel variant of Child of the Creed. It offers a Toughness-or-Perception aptitude
 * group, forces the Unshakeable Faith talent and adds faith-related tags. It does not override
 * BuildCreationPointsData, so whatever the base class supplies for that applies here.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.birthright;

internal class ObrivelChildOfTheCreedBuilder : BirthrightBuilderBase
{
    protected override string GetStepName() =>
        "Child of the Creed";

    /// <summary>
    /// The literal "None" is stored as the extra text rather than leaving it unset, the same as the
    /// other builders that grant nothing extra.
    /// </summary>
    protected override void BuildAdditionalText() =>
       _stepToBuild.Additional =
           "None";

    protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
    {
        // Yields a single two-element group. This iterator can never return null, unlike the
        // sibling overrides that return default to mean there is no group.
        yield return new[]
        {
            new AptitudeBaseData(AptitudeType.TOUGHNESS),
            new AptitudeBaseData(AptitudeType.PERCEPTION)
        };
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        return default;
    }

    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        return default;
    }

    protected override IEnumerable<AptitudeBaseData>? BuildForcedAptitudes()
    {
        return default;
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        return default;
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        // The talent is looked up by name with mustProvideSpecialization false, the same form most
        // lookups in these builders use.
        yield return CommonCreationStepBuilder.GetTalentByName("Unshakeable Faith",mustProvideSpecialization: false);
    }

    protected override IEnumerable<string>? BuildTags()
    {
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
