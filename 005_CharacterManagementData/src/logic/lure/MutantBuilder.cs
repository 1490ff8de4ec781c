/*
 * Builds the "Mutant" lure step. It replaces the base mutation roll type NONE with RollType.D99,
 * asks for Corruption points rolled on a d5, and offers a choice between two talents.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.lure;

using B = CommonCreationStepBuilder;

public sealed class MutantBuilder : LureBuilderBase
{
    protected override string GetStepName()
    {
        return "Mutant";
    }

    protected override void BuildAdditionalText()
    {
        _stepToBuild.Additional = "You gain 1 random Mutation and 1d5 Corruption Points";
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
    {
        return null;
    }

    protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        // The second option is looked up without a speciality. The Resistance talents in
        // RecidivistBuilder and UnnervingClarityBuilder instead pass "Interrogation" or "Fear".
        yield return [
            B.GetTalentByName("Iron Jaw"),
            B.GetTalentLackingSpecialityByName("Resistance")
        ];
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
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        return null;
    }

    protected sealed override CreationPointsData BuildCreationPointsData()
    {
        // A fixed amount of 0 plus RollType.D5 corresponds to the "1d5 Corruption Points" in the
        // Additional text.
        return new CreationPointsData(PointsChoiceType.CORRUPTION, 0, RollType.D5);
    }

    protected override RollType BuildMutationRollType()
    {
        // Overrides the NONE default from LureBuilderBase, in line with the "1 random Mutation" of
        // the Additional text.
        return RollType.D99;
    }

    protected override IEnumerable<string> BuildTags()
    {
        yield return "deformed";
        yield return "corrupted";
        yield return "disfigured";
        yield return "warped";
        yield return "twisted";
        yield return "misshapen";
        yield return "outcast";
    }
}
