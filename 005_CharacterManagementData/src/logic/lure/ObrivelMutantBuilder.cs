/*
 * Defines the Mutant lure. It offers one talent choice and two rolls: d5 Corruption through
 * CreationPointsData and a mutation through BuildMutationRollType. It has no forced or speciality
 * grants. The Additional text names both rolls, so either roll type change should also be made
 * there.
 */
using System.Collections.Generic;
using CharacterData.data.dto;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.lure;

internal class ObrivelMutantBuilder : LureBuilderBase
{
    #region implementation of abstract methods

    protected override string GetStepName()
    {
        return "Mutant";
    }

    protected override void BuildAdditionalText()
    {
        // "1 random Mutation" corresponds to the D99 roll type below, and "1d5 Corruption" to the
        // CreationPointsData.
        _stepToBuild.Additional = "You gain 1 random Mutation and 1d5 Corruption Points";
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
    {
        return null;
    }

    protected override sealed IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        // One array of two talents, both looked up by name with no speciality.
        yield return new IOneOrMoreTalents[]
        {
            GetTalentByName("Disturbing Voice"),
            GetTalentByName("Brute of Burden")
        };
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        return null;
    }

    protected override sealed CreationPointsData BuildCreationPointsData()
    {
        // CORRUPTION fixes the kind of points; the fixed 0 and D5 match "1d5" in the text.
        return new CreationPointsData(PointsChoiceType.CORRUPTION, 0, RollType.D5);
    }

    protected override RollType BuildMutationRollType()
    {
        // Among the lures in this folder, only this one overrides the mutation roll type; it is
        // kept separate from the Corruption roll above.
        return RollType.D99;
    }

    protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        return null;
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

    #endregion
}
