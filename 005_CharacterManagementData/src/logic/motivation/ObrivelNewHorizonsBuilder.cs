/*
 * Defines the New Horizons motivation step used by ObrivelMotivationsFactory, which forces the
 * General Cunning aptitude and the Polyglot talent. The extra text is None, the choice and
 * speciality lists are null, and eight search tags describe the motivation.
 */
using System.Collections.Generic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.motivation;

internal class ObrivelNewHorizonsBuilder : MotivationBuilderBase
{
    protected override string GetStepName() => "New Horizons";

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
        // This is the step's only aptitude, since BuildChoiceAptitudes returns null and there is
        // no aptitude choice.
        yield return new AptitudeBaseData(AptitudeType.GENERAL_CUNNING);
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        // A single talent is looked up by name with a null speciality. The lookup is deferred
        // until the sequence is enumerated.
        yield return GetTalentByName("Polyglot", null, false);
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        return null;
    }

    protected override IEnumerable<string> BuildTags()
    {
        yield return "progressive";
        yield return "reformist";
        yield return "revolutionary";
        yield return "explorer";
        yield return "exploration";
        yield return "explorator";
        yield return "traveller";
        yield return "visionary";
    }
}
