/*
 * Defines an Enemy in Ascendence motivation step. It forces the Intelligence aptitude and the
 * Constant Vigilance (Per) talent, with no extra text and seven search tags. The class is public
 * and sealed. ObrivelEnemyInAscendenceBuilder has the same name, aptitude and tags but forces
 * Paranoia instead.
 */
using System.Collections.Generic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.motivation;

public sealed class EnemyInAscendenceBuilder : MotivationBuilderBase
{
    protected override string GetStepName() => "Enemy in Ascendence";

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
        // The parenthesised part belongs to the name string itself, and the speciality argument is
        // null. The lookup runs only when the sequence is enumerated.
        yield return GetTalentByName("Constant Vigilance (Per)", null, false);
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        return null;
    }

    protected override IEnumerable<string> BuildTags()
    {
        yield return "watchful";
        yield return "vigilant";
        yield return "opponent";
        yield return "adversary";
        yield return "rival";
        yield return "paranoia";
        yield return "paranoid";
    }
}
