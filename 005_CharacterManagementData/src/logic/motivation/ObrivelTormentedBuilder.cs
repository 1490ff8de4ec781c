/*
 * Defines the Tormented by the Unspeakable motivation step used by ObrivelMotivationsFactory. It
 * forces the General Discipline aptitude and the Light Sleeper and Iron Jaw talents. It replaces
 * the base's empty creation points with an Insanity entry rolled as RollType.D10X2, which matches
 * the extra text of 2d10 Insanity Points, so the two must change together.
 */
using System.Collections.Generic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.motivation;

internal class ObrivelTormentedBuilder : MotivationBuilderBase
{
    protected override string GetStepName() => "Tormented by the Unspeakable";

    protected override void BuildAdditionalText()
    {
        _stepToBuild.Additional = "You gain 2d10 Insanity Points";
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
        yield return new AptitudeBaseData(AptitudeType.GENERAL_DISCIPLINE);
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        // Yields two talents in order, and each is resolved only when the sequence is enumerated.
        yield return GetTalentByName("Light Sleeper", null, false);
        yield return GetTalentByName("Iron Jaw", null, false);
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        return null;
    }

    /// <summary>
    /// This sealed override replaces CreationPointsData.Empty. Unlike Haunted by thy Own Sins, it
    /// uses the Insanity type and the D10X2 roll.
    /// </summary>
    protected sealed override CreationPointsData BuildCreationPointsData() => 
        new(PointsChoiceType.INSANITY, 0, RollType.D10X2);

    protected override IEnumerable<string> BuildTags()
    {
        yield return "unthinkable";
        yield return "horror";
        yield return "nightmare";
        yield return "insane";
        yield return "crazy";
        yield return "mad";
        yield return "psychotic";
        yield return "madness";
    }
}
