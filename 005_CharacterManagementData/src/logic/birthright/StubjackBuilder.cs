/*
 * Defines the Stubjack birthright: a Ballistic-or-Weapon Skill aptitude group, a forced Specialist
 * Weapons skill, the Quick Draw talent and a D5 insanity roll. Skill and talent choices and forced
 * aptitudes are null.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.birthright;

internal class StubjackBuilder : BirthrightBuilderBase
{
    protected override string GetStepName() =>
        "Stubjack";

    protected override void BuildAdditionalText() =>
        _stepToBuild.Additional =
            "You also gain 1d5 Insanity Points";

    protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
    {
        // Yields one group of two aptitudes, with Ballistic Skill listed before Weapon Skill.
        yield return new[]
        {
            new AptitudeBaseData(AptitudeType.BALLISTIC_SKILL),
            new AptitudeBaseData(AptitudeType.WEAPON_SKILL)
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
        // Looked up by type alone, so no particular weapon specialization is named.
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.SPECIALIST_WEAPONS);
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        yield return CommonCreationStepBuilder.GetTalentByName("Quick Draw",mustProvideSpecialization: false);
    }

    protected sealed override CreationPointsData BuildCreationPointsData()
    {
        // INSANITY with a flat 0 and a D5 roll matches "1d5 Insanity Points". Survivalist uses the
        // same type and roll but with a flat 1 for its "1d5+1".
        return new CreationPointsData(PointsChoiceType.INSANITY, 0, RollType.D5);
    }

    protected override IEnumerable<string>? BuildTags()
    {
        yield return "fighter";
        yield return "warrior";
        yield return "thug";
        yield return "mercenary";
        yield return "bounty hunter";
    }
}
