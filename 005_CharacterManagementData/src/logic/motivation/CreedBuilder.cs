/*
 * Defines the Creed motivation step. It forces the Social Fellowship aptitude and a Peer talent
 * with the Ecclesiarchy speciality, sets the extra text to None and supplies ten search tags. The
 * choice lists are null. The talent-choice override is sealed, so a further subclass cannot add
 * talent choices.
 */
using System.Collections.Generic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.motivation;

internal class CreedBuilder : MotivationBuilderBase
{
    protected override string GetStepName() => "Creed";

    protected override void BuildAdditionalText()
    {
        _stepToBuild.Additional = "None";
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
        yield return new AptitudeBaseData(AptitudeType.SOCIAL_FELLOWSHIP);
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        // The speciality is fixed here, so the talent goes through the forced list.
        // BuildSpecialityTalents stays null.
        yield return GetTalentByName("Peer", "Ecclesiarchy", true);
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        return null;
    }

    protected override IEnumerable<string> BuildTags()
    {
        yield return "faith";
        yield return "ecclesiarchy";
        yield return "imperial creed";
        yield return "religion";
        yield return "pilgrim";
        yield return "ministorum";
        yield return "adeptus ministorum";
        yield return "zealot";
        yield return "zealous";
        yield return "pilgrimage";
    }
}
