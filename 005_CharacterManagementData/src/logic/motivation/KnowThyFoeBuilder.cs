/*
 * Defines the Know Thy Foe motivation step. It forces the Offence Melee aptitude and grants Hatred
 * through the speciality list rather than the forced list, so the speciality is left open. There
 * are no forced talents, and the extra text is None.
 */
using System.Collections.Generic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.motivation;

internal class KnowThyFoeBuilder : MotivationBuilderBase
{
    protected override string GetStepName() => "Know Thy Foe";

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
        yield return new AptitudeBaseData(AptitudeType.OFFENCE_MELEE);
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        // The talent is looked up without a speciality. That is why it sits here and not in
        // BuildForcedTalents, which returns null for this step.
        yield return GetTalentLackingSpecialityByName("Hatred", false);
    }

    protected override IEnumerable<string> BuildTags()
    {
        yield return "knowledge";
        yield return "enemy";
        yield return "rival";
        yield return "rivals";
        yield return "opponent";
        yield return "adversary";
    }
}
