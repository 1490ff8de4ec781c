/*
 * Defines the Iron Discipline training, whose only grant is the Resolve aptitude. It has no
 * skills, talents, modifiers or choices, and its bonus is null, so the step carries no bonus text.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.training;

internal class IronDisciplineBuilder : TrainingBuilderBase
{
    protected override string GetStepName()
    {
        return "Iron Discipline";
    }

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
        // AptitudeBaseData is built directly from the enum, with no lookup, unlike the skills and
        // talents in other trainings that go through base class helpers.
        yield return new AptitudeBaseData(AptitudeType.Resolve);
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

    /// <summary>
    /// The string? signature allows null, and the base class assigns it to the step's Bonus as it
    /// is.
    /// </summary>
    protected override string? GetTrainingBonus()
    {
        return null;
    }
}
