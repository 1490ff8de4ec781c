/*
 * Defines the Beneficence motivation step. It has no extra text and forces the Social Empathy
 * aptitude. It forces two Peer talents, with the Destitute and Workers specialities, and it
 * supplies search tags. Both choice lists and the speciality list are null.
 */
using System.Collections.Generic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.motivation;

internal class BeneficenceBuilder : MotivationBuilderBase
{
    protected override void BuildAdditionalText()
    {
        // The text is fixed. BuildCustomStepParts in the base calls this before BuildFatePoints.
        _stepToBuild.Additional = "None";
    }

    protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes()
    {
        return null;
    }

    protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        return null;
    }

    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.SOCIAL_EMPATHY);
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        // This method is lazy: both lookups run only when the base enumerates the sequence, and
        // they yield the two talents in this order.
        yield return GetTalentByName("Peer", "Destitute", true);
        yield return GetTalentByName("Peer", "Workers", true);
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        return null;
    }

    protected override string GetStepName() => "Beneficence";

    protected override IEnumerable<string> BuildTags()
    {
        yield return "kind";
        yield return "empathetic";
        yield return "sympathetic";
        yield return "helpful";
        yield return "compassionate";
    }
}
