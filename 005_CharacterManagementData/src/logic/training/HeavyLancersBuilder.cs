/*
 * Defines the Heavy Lancers training: it forces the Mounted aptitude and the Unstoppable Charge
 * talent, and carries the mounted charge rule as bonus text. Skills, speciality picks,
 * characteristic modifiers and talent choices are left empty. The base class supplies every other
 * step part and stores the bonus.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.training;

internal class HeavyLancersBuilder : TrainingBuilderBase
{
    protected override string GetStepName()
    {
        return "Heavy Lancers";
    }

    /// <summary>
    /// Sealed here, so a subclass of this builder cannot add characteristic modifiers or talent
    /// choices.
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
        yield return new AptitudeBaseData(AptitudeType.Mounted);
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        // Because this method is an iterator, the talent is looked up by name only when the
        // sequence is enumerated, not when the method is called.
        yield return GetTalentByName("Unstoppable Charge");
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
            @"Members of a Heavy Lancer regiment increase the distance their Mounts can move as part of a Crushing Charge Mounted Special Action by a number of metres equal to twice the Mount’s Agility Bonus.";
    }
}
