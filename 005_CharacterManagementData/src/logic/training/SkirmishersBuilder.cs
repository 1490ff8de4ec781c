/*
 * Defines the Skirmishers training: the Fieldcraft aptitude, a choice between the Skilled Rider
 * and Ambush talents, and a bonus for Strike and Fade attacks on Surprised or Unaware targets.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.training;

internal class SkirmishersBuilder : TrainingBuilderBase
{
    protected override string GetStepName()
    {
        return "Skirmishers";
    }

    protected sealed override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers()
    {
        return null;
    }

    /// <summary>
    /// Unlike the sealed versions in the other trainings shown, this override can be replaced by a
    /// subclass. It yields one array holding both options, and each name lookup result is used as
    /// an IOneOrMoreTalents entry.
    /// </summary>
    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        yield return new IOneOrMoreTalents[]
        {
            GetTalentByName("Skilled Rider"),
            GetTalentByName("Ambush")
        };
    }

    protected override IEnumerable<AptitudeBaseData>? BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.Fieldcraft);
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        return null;
    }

    protected override IEnumerable<SkillBaseData>? BuildSpecialitySkills()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents()
    {
        return null;
    }

    protected override string GetTrainingBonus()
    {
        return
            @"When member of a Skirmisher regiment hits a Surprised or Unaware target as part of a Strike and Fade Mounted Special Action, he increases the distance his Mount can move after the attack by a number of metres equal to his Mount’s Agility Bonus.";
    }
}
