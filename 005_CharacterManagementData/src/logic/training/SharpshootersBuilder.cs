/*
 * Defines the Sharpshooters training: the Tactics aptitude and the Deadeye Shot talent, with no
 * skills, modifiers, choices or bonus text. Its overrides are listed in a different order from the
 * other builders, which has no effect because each is a separate virtual method.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.training;

internal class SharpshootersBuilder : TrainingBuilderBase
{
    protected override string GetStepName()
    {
        return "Sharpshooters";
    }

    protected sealed override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        return null;
    }

    protected sealed override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        yield return GetTalentByName("Deadeye Shot");
    }

    protected override IEnumerable<AptitudeBaseData>? BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.Tactics);
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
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
    /// A null bonus, so the base class sets the step's Bonus to null.
    /// </summary>
    protected override string? GetTrainingBonus()
    {
        return null;
    }
}
