/*
 * Defines the Haunted by thy Own Sins motivation step. It forces the Social Intimidation aptitude
 * and the Flagellant and Frenzy talents. It replaces the base's empty creation points with a
 * Corruption entry rolled on a d10. Its extra text states the same 1d10 Corruption gain, so keep
 * the text and the points data in step.
 */
using System.Collections.Generic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.motivation;

internal class HauntedByThyOwnSinsBuilder : MotivationBuilderBase
{
    protected override string GetStepName() => "Haunted by thy Own Sins";

    protected override void BuildAdditionalText()
    {
        _stepToBuild.Additional = "You gain 1d10 Corruption Points";
    }

    protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes()
    {
        return null;
    }

    protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        return null;
    }

    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.SOCIAL_INTIMIDATION);
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        // Yields the two talents in order, and each is looked up only when the sequence is
        // enumerated.
        yield return GetTalentByName("Flagellant", null, false);
        yield return GetTalentByName("Frenzy", null, false);
    }

    /// <summary>
    /// This replaces CreationPointsData.Empty from the base. It is sealed, so a subclass cannot
    /// change the Corruption roll.
    /// </summary>
    protected sealed override CreationPointsData BuildCreationPointsData() => 
        new(PointsChoiceType.CORRUPTION, 0, RollType.D10);

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        return null;
    }

    protected override IEnumerable<string> BuildTags()
    {
        yield return "mistakes";
        yield return "sinful";
        yield return "redemption";
        yield return "atonement";
        yield return "shameful";
        yield return "guilt";
    }
}
