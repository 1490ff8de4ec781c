/*
 * Defines the Knowledge is Life, Life is Knowledge motivation step, which forces the General
 * Discipline aptitude and the Total Recall talent. The extra text is None, every choice list and
 * the speciality list are null, and five search tags are supplied. The step name is the full
 * two-part phrase.
 */
using System.Collections.Generic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.motivation;

internal class KnowledgeIsLifeBuilder : MotivationBuilderBase
{
    protected override string GetStepName() => "Knowledge is Life, Life is Knowledge";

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
        yield return new AptitudeBaseData(AptitudeType.GENERAL_DISCIPLINE);
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        // Null is passed for the speciality. The lookup is deferred until the base enumerates this
        // sequence.
        yield return GetTalentByName("Total Recall", null, false);
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        return null;
    }

    protected override IEnumerable<string> BuildTags()
    {
        yield return "scholar";
        yield return "lore";
        yield return "curiosity";
        yield return "scientist";
        yield return "science";
    }
}
