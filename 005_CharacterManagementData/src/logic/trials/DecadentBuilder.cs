/*
 * Defines the "Decadent" trial step. It forces the Radiant Presence talent and the Charm skill,
 * and rolls 1d10 Corruption Points through the creation points data. It also lists luxury-themed
 * tags. Among these trial steps it is the only one whose points are Corruption alone.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.trials;

internal class DecadentBuilder : TrialsBuilderBase
{
    protected override string GetStepName() => "Decadent";

    protected override void BuildAdditionalText()
    {
        _stepToBuild.Additional = "You gain 1d10 Corruption Points";
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
    {
        return null;
    }

    /// <summary>
    /// Sealed, so a subclass of this non-sealed internal class can override other hooks but cannot
    /// add choice talents.
    /// </summary>
    protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        yield return CommonCreationStepBuilder.GetTalentByName("Radiant Presence");
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Charm);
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
        // CORRUPTION with RollType.D10 matches the 1d10 Corruption Points in the description text;
        // changing one without the other leaves them out of step.
        return new CreationPointsData(PointsChoiceType.CORRUPTION, 0, RollType.D10);
    }

    protected override IEnumerable<string> BuildTags()
    {
        yield return "depraved";
        yield return "immoral";
        yield return "degenerate";
        yield return "luxury";
        yield return "extravagant";
    }
}
