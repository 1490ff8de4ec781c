/*
 * Defines the "Cautious Moves" trial step. It forces one talent and the Psyniscience skill, and
 * rolls 1d5 Insanity Points through the creation points data. It also lists paranoia-themed tags.
 * Its skill and talent choice hooks and its speciality hooks all return null.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.trials;

public sealed class CautiousMovesBuilder : TrialsBuilderBase
{
    protected override void BuildAdditionalText()
    {
        _stepToBuild.Additional = "You gain 1d5 Insanity Points";
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
    {
        return null;
    }

    protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        // The Per speciality is written inside the talent name string, unlike the two-argument
        // GetTalentByName form used for Resistance elsewhere.
        yield return CommonCreationStepBuilder.GetTalentByName("Constant Vigilance (Per)");
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Psyniscience);
    }

    protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        return null;
    }

    protected sealed override CreationPointsData BuildCreationPointsData()
    {
        // INSANITY with RollType.D5 mirrors the 1d5 Insanity Points in the description text;
        // changing one without the other leaves them out of step.
        return new CreationPointsData(PointsChoiceType.INSANITY, 0, RollType.D5);
    }

    protected override string GetStepName() => "Cautious Moves";

    protected override IEnumerable<string> BuildTags()
    {
        // Near-synonyms are listed separately, so each word is its own tag.
        yield return "paranoia";
        yield return "paranoid";
        yield return "careful";
        yield return "watchful";
        yield return "mistrustful";
        yield return "suspicious";
    }
}
