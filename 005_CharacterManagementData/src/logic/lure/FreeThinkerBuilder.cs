/*
 * Defines the Free Thinker lure. Apart from the Ecclesiarchy Enemy, which exists only in the
 * Additional text, its whole grant comes through the speciality hooks: an Interrogation skill and
 * a Peer talent, each looked up as lacking a speciality. Forced and choice hooks return null.
 */
using System.Collections.Generic;
using CharacterData.data.dto;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.lure;

internal class FreeThinkerBuilder : LureBuilderBase
{
    #region implementation of abstract methods

    protected override string GetStepName()
    {
        return "Free Thinker";
    }

    protected override void BuildAdditionalText()
    {
        _stepToBuild.Additional = "You gain an Enemy in the form of the Ecclesiarchy.";
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
    {
        return null;
    }

    protected override sealed IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        return null;
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        return null;
    }

    protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
    {
        // No speciality string is supplied, in contrast to the fixed Interrogation specialities in
        // DutyToTheDynastyBuilder and ObrivelUnnervingClarityBuilder.
        yield return GetSkillLackingSpecialityByType(SkillType.INTERROGATION);
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        // The second argument is passed by position; the Peer grants in the other lures use the
        // same true flag.
        yield return GetTalentLackingSpecialityByName("Peer", true);
    }

    protected override IEnumerable<string> BuildTags()
    {
        // Nearly the same tags as DeviantPhilosophyBuilder; "traitor" is the only one unique to
        // this list.
        yield return "renegade";
        yield return "blasphemous";
        yield return "heretic";
        yield return "heretical";
        yield return "profane";
        yield return "traitor";
        yield return "heresy";
    }

    #endregion
}
