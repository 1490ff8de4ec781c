/*
 * Defines the variant of the Hunted lure that ObrivelLuresFactory actually builds. It shares the
 * step name "Hunted", the Additional text, the Climb or Tracking choice, the d5 Insanity roll and
 * the tags with HuntedBuilder. It differs in offering Heightened Senses through a
 * lacking-speciality lookup and in forcing Paranoia. Because both classes use the same step name,
 * anything that tells steps apart by name alone cannot separate them.
 */
using System.Collections.Generic;
using CharacterData.data.dto;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.lure;

internal class ObrivelHuntedBuilder : LureBuilderBase
{
    #region implementation of abstract methods

    protected override string GetStepName()
    {
        // This is the same name as HuntedBuilder; only the class, not the step name, tells the two
        // apart.
        return "Hunted";
    }

    protected override void BuildAdditionalText()
    {
        _stepToBuild.Additional = "You gain an Enemy chosen by GM.\nYou also gain 1d5 Insanity Points.";
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
    {
        yield return new SkillBaseData[]
        {
            GetSkillByType(SkillType.CLIMB),
            GetSkillByType(SkillType.TRACKING)
        };
    }

    protected override sealed IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        // Mixes a plain lookup with a lacking-speciality lookup inside a single choice array.
        yield return new IOneOrMoreTalents[]
        {
            GetTalentByName("Catfall"),
            GetTalentLackingSpecialityByName("Heightened Senses" )
        };
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        // Paranoia replaces HuntedBuilder's Constant Vigilance (Per); it is also one of the two
        // options in ObrivelInsaneBuilder's talent choice.
        yield return GetTalentByName("Paranoia");
    }

    protected override sealed CreationPointsData BuildCreationPointsData()
    {
        // INSANITY, fixed 0, D5: the same values as in HuntedBuilder, matching "1d5 Insanity
        // Points".
        return new CreationPointsData(
            PointsChoiceType.INSANITY,
            0,
            RollType.D5);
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
        yield return "pursued";
        yield return "pursue";
        yield return "chased";
        yield return "chase";
        yield return "wanted";
        yield return "enemy";
        yield return "rival";
        yield return "rivals";
        yield return "opponent";
        yield return "adversary";
    }

    #endregion
}
