/*
 * Defines the Scapegrace birthright, the only one of these builders with both an aptitude group
 * and a skill group. It offers Dexterity or Strength, and General Lore or a Trade skill. It forces
 * the Clues from the Crowds talent and lets the points type stay open between corruption and
 * insanity.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.birthright;

internal class ScapegraceBuilder : BirthrightBuilderBase
{
    protected override string GetStepName() =>
        "Scapegrace";

    protected override void BuildAdditionalText() =>
        _stepToBuild.Additional =
            "You gain 1d5 Corruption Points or 1d5 Insanity Points";

    protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
    {
        yield return new[]
        {
            new AptitudeBaseData(AptitudeType.DEXTERITY),
            new AptitudeBaseData(AptitudeType.STRENGTH)
        };
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        // GENERAL_LORE is looked up by type alone, while TRADE carries the "Performancer"
        // specialization. The pair forms one choice group.
        yield return new[]
        {
            CommonCreationStepBuilder.GetSkillByType(SkillType.GENERAL_LORE),
            CommonCreationStepBuilder.GetSkillByType(SkillType.TRADE, "Performancer")
        };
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
        yield return CommonCreationStepBuilder.GetTalentByName("Clues from the Crowds",mustProvideSpecialization: false);
    }

    protected sealed override CreationPointsData BuildCreationPointsData()
    {
        // CHOICE with 0 and D5 reflects "1d5 Corruption Points or 1d5 Insanity Points", leaving
        // the point type open rather than fixed. ScavengerBuilder uses the same arguments.
        return new CreationPointsData(PointsChoiceType.CHOICE, 0, RollType.D5);
    }

    protected override IEnumerable<string>? BuildTags()
    {
        yield return "scoundrel";
        yield return "rapscallion";
        yield return "rogue";
        yield return "outlaw";
        yield return "survival";
    }
}
