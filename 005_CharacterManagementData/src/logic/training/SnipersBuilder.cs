/*
 * Defines the Snipers training: +2 Ballistic Skill and the Marksman talent, with no aptitudes,
 * skills, choices or bonus text.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacteristicType = CharacterData.data.enums.CharacteristicType;

namespace CharacterManagementData.logic.training;

internal class SnipersBuilder : TrainingBuilderBase
{
    protected override string GetStepName()
    {
        return "Snipers";
    }

    protected sealed override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers()
    {
        // One modifier of 2 on Ballistic Skill, yielded only when the sequence is read.
        yield return new CharacteristicModifierData(CharacteristicType.BallisticSkill, 2);
    }

    protected sealed override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        return null;
    }

    protected override IEnumerable<AptitudeBaseData>? BuildForcedAptitudes()
    {
        return null;
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        yield return GetTalentByName("Marksman");
    }

    protected override IEnumerable<SkillBaseData>? BuildSpecialitySkills()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents()
    {
        return null;
    }

    /// <summary>
    /// A null bonus, stored as the step's Bonus.
    /// </summary>
    protected override string? GetTrainingBonus()
    {
        return null;
    }
}
