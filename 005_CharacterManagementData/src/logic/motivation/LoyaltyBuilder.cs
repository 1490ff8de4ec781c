/*
 * Defines the Loyalty motivation step. It forces the Fellowship aptitude and grants the Peer
 * talent through the speciality list, which leaves the speciality open. The extra text says the
 * chosen speciality must refer to the ship or dynasty. That rule exists only as text, and this
 * code does not check it.
 */
using System.Collections.Generic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.motivation;

internal class LoyaltyBuilder : MotivationBuilderBase
{
    protected override string GetStepName() => "Loyalty";

    protected override void BuildAdditionalText()
    {
        _stepToBuild.Additional = "Chosen Peer speciality must refer to your ship or dynasty";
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
        yield return new AptitudeBaseData(AptitudeType.FELLOWSHIP);
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        // Peer is requested with no speciality fixed. The true flag matches the Peer calls in
        // Beneficence and Creed.
        yield return GetTalentLackingSpecialityByName("Peer", true);
    }

    protected override IEnumerable<string> BuildTags()
    {
        yield return "devoted";
        yield return "rogue trader";
        yield return "family";
        yield return "warrant of trade";
        yield return "honour";
    }
}
