/*
 * Defines the Survivalists training: the Fieldcraft aptitude, plus a bonus that allows re-rolls of
 * failed Survival and Navigate (Surface) tests in one nominated terrain. It grants no skills,
 * talents, modifiers or choices.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.training;

internal class SurvivalistsBuilder : TrainingBuilderBase
{
    protected override string GetStepName()
    {
        return "Survivalists";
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
        // Each call yields a new AptitudeBaseData instance built from the enum.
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
        // This builder keeps no record of the nominated terrain; the bonus exists only as text on
        // the step.
        return
            @"When selecting this doctrine, nominate a single type of terrain — Desert, Jungle, Tundra, Ash Wastes, Urban Ruins, etc. When operating in that kind of terrain, characters from a regiment with this Doctrine can re-roll failed Survival and Navigate (Surface) Skill Tests.";
    }
}
