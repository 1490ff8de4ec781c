/*
 * Defines the "Dark Voyage" trial step. It offers a choice between two Resistance talents and a
 * Lore skill without a fixed speciality. It rolls 1d5 Insanity Points through the creation points
 * data and lists exploration-themed tags. It forces no talents and offers no choice skills.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.trials;

internal class DarkVoyageBuilder : TrialsBuilderBase
{
    protected override string GetStepName() => "Dark Voyage";

    protected override void BuildAdditionalText()
    {
        _stepToBuild.Additional = "You gain 1d5 Insanity Points";
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
    {
        return null;
    }

    protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        // Both options use the two-argument GetTalentByName form, which passes the speciality
        // apart from the talent name.
        yield return new IOneOrMoreTalents[] { CommonCreationStepBuilder.GetTalentByName("Resistance", "Psychic Powers"), CommonCreationStepBuilder.GetTalentByName("Resistance", "Fear") };
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        return null;
    }

    protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
    {
        // The same Lore request as in the Beyond the Pale step, placed in the speciality hook
        // rather than given as a forced skill.
        yield return CommonCreationStepBuilder.GetSkillLackingSpecialityByType(SkillType.Lore);
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        return null;
    }

    protected sealed override CreationPointsData BuildCreationPointsData()
    {
        // INSANITY with RollType.D5 matches the 1d5 Insanity Points in the description text.
        return new CreationPointsData(PointsChoiceType.INSANITY, 0, RollType.D5);
    }

    protected override IEnumerable<string> BuildTags()
    {
        yield return "strange";
        yield return "explorator";
        yield return "explorer";
        yield return "exploration";
        yield return "traveller";
        yield return "death";
        yield return "horror";
        yield return "jaded";
    }
}
