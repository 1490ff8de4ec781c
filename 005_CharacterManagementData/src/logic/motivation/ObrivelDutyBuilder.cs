/*
 * Defines the Duty motivation step used by ObrivelMotivationsFactory. It forces the Intelligence
 * aptitude and the Unshakeable Faith talent and supplies six search tags. Its method bodies differ
 * from DutyBuilder only in that talent, so both builders report the step name Duty.
 */
using System.Collections.Generic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.motivation;

internal class ObrivelDutyBuilder : MotivationBuilderBase
{
    protected override string GetStepName() => "Duty";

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
        yield return new AptitudeBaseData(AptitudeType.INTELLIGENCE);
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        // This body is what sets the step apart from DutyBuilder, which forces Iron Resolve. The
        // lookup is deferred until enumeration.
        yield return GetTalentByName("Unshakeable Faith", null, false);
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        return null;
    }

    protected override IEnumerable<string> BuildTags()
    {
        yield return "commitment";
        yield return "strong-willed";
        yield return "determined";
        yield return "stubborn";
        yield return "steadfast";
        yield return "duty-bound";
    }
}
