/*
 * Defines the "Beyond the Pale" trial step by filling the hooks of TrialsBuilderBase. It forces
 * the Jaded talent, offers a Lore skill without a fixed speciality, and sets the creation points,
 * a description text and tags. Hooks with nothing to give return null instead of an empty
 * sequence.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.trials;

internal class BeyondThePaleBuilder : TrialsBuilderBase
{
    protected override string GetStepName() => "Beyond the Pale";

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
    {
        return null;
    }

    /// <summary>
    /// Sealed, as is BuildCreationPointsData, so a subclass of this non-sealed internal class
    /// cannot change the choice talents or the points data.
    /// </summary>
    protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        yield return CommonCreationStepBuilder.GetTalentByName("Jaded");
    }

    protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
    {
        yield return CommonCreationStepBuilder.GetSkillLackingSpecialityByType(SkillType.Lore);
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        return null;
    }

    protected sealed override CreationPointsData BuildCreationPointsData()
    {
        // BOTH with RollType.D5 matches the description text, which grants 1d5 Corruption and 1d5
        // Insanity Points.
        return new CreationPointsData(PointsChoiceType.BOTH, 0, RollType.D5);
    }

    protected override void BuildAdditionalText()
    {
        _stepToBuild.Additional = "You gain 1d5 Corruption Points and 1d5 Insanity Points";
    }

    protected override IEnumerable<string> BuildTags()
    {
        yield return "unthinkable";
        yield return "explorator";
        yield return "explorer";
        yield return "exploration";
        yield return "traveller";
        yield return "strange";
        yield return "horror";
        yield return "nightmare";
        yield return "jaded";
    }
}
