/*
 * Defines the Knowledge is Power, Guard it Well motivation step. It forces the Intelligence
 * aptitude and the Foresight talent, with None as extra text and null choice and speciality lists.
 * Its tag lore also appears in Knowledge is Life, and its tag knowledge appears in Know Thy Foe,
 * so these tags do not single out one motivation.
 */
using System.Collections.Generic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.motivation;

internal class KnowledgeIsPowerBuilder : MotivationBuilderBase
{
    protected override string GetStepName() => "Knowledge is Power, Guard it Well";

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
        // The talent is resolved lazily, by name and with no speciality.
        yield return GetTalentByName("Foresight", null, false);
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        return null;
    }

    protected override IEnumerable<string> BuildTags()
    {
        yield return "greedy";
        yield return "acquisitive";
        yield return "advantage";
        yield return "lore";
        yield return "knowledge";
        yield return "selfish";
    }
}
