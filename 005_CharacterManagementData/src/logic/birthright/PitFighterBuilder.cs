/*
 * Defines the Pit Fighter birthright with no choice groups. It forces the Weapon Skill aptitude,
 * the Common Lore skill and the Takedown talent, and adds one fixed Corruption Point.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.birthright;

internal class PitFighterBuilder : BirthrightBuilderBase
{
    protected override string GetStepName() =>
        "Pit Fighter";

    protected override void BuildAdditionalText() =>
        _stepToBuild.Additional =
            "You also gain 1 Corruption Point";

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
        return default;
    }

    protected override IEnumerable<AptitudeBaseData>? BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.WEAPON_SKILL);
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        // Only the type is passed, so no specialization is named for Common Lore here.
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.COMMON_LORE);
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        yield return CommonCreationStepBuilder.GetTalentByName("Takedown",mustProvideSpecialization: false);
    }

    protected sealed override CreationPointsData BuildCreationPointsData()
    {
        // RollType.NONE with a flat 1 matches the text "1 Corruption Point", meaning no die and
        // just the fixed amount. Compare Heretek, where the same flat 1 sits beside a D5 roll.
        return new CreationPointsData(PointsChoiceType.CORRUPTION, 1, RollType.NONE);
    }

    protected override IEnumerable<string>? BuildTags()
    {
        yield return "thug";
        yield return "warrior";
        yield return "gladiator";
        yield return "arena";
        yield return "pugilist";
    }
}
