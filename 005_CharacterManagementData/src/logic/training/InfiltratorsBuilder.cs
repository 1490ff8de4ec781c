/*
 * Defines the Infiltrators training: it forces the Stealth skill and the Blind Fighting talent,
 * and adds a bonus for sharing one character's Agility on group Stealth Tests. Aptitudes,
 * speciality picks, characteristic modifiers and talent choices stay empty.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.training;

internal class InfiltratorsBuilder : TrainingBuilderBase
{
    protected override string GetStepName()
    {
        return "Infiltrators";
    }

    /// <summary>
    /// Sealed, so subclasses of this builder cannot supply characteristic modifiers or choice
    /// talents.
    /// </summary>
    protected sealed override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers()
    {
        return null;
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
        // The skill is looked up by type alone, with no speciality argument.
        yield return GetSkillByType(SkillType.Stealth);
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        yield return GetTalentByName("Blind Fighting");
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
        // The base class stores this text unchanged as the step's bonus.
        return
            @"When two or more characters from a Squad with this Doctrine are called upon to make a Stealth Test, one of the characters making the Test may choose to make his Test at a –10 penalty. If he succeeds, one other character making the Test may use the first character’s Agility Characteristic for the Test instead of his own.The characters must be within 10 metres of one another to use this ability.";
    }
}
