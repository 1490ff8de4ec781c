/*
 * Defines the Sappers training: +2 Intelligence, the Tech-Use, Athletics and Trade (Technomat)
 * skills, the Technical Knock talent, and a bonus to construction and disassembly tests.
 * Aptitudes, speciality picks and talent choices stay empty.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.training;

internal class SappersBuilder : TrainingBuilderBase
{
    protected override string GetStepName()
    {
        return "Sappers";
    }

    protected sealed override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers()
    {
        // A single fixed modifier of 2 to Intelligence; because the method is sealed, subclasses
        // cannot change it.
        yield return new CharacteristicModifierData(CharacteristicType.Intelligence, 2);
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
        // Yields the three skills in this order when enumerated; the third passes "Technomat" as
        // the speciality, so one specific Trade skill is picked.
        yield return GetSkillByType(SkillType.TechUse);
        yield return GetSkillByType(SkillType.Athletics);
        yield return GetSkillByType(SkillType.Trade, "Technomat");
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        yield return GetTalentByName("Technical Knock");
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
            @"Characters from this regiment gain a +10 bonus to Tech-Use and Trade (Technomat) Tests to construct or disassemble a structure.";
    }
}
