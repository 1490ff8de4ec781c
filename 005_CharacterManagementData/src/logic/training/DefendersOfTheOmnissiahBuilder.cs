/*
 * Describes the Defenders of the Omnissiah training step, which contributes only a forced Tech
 * aptitude. All other hooks, including the bonus text, return null, and the two sealed ones cannot
 * be overridden by a subclass.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.training
{
    internal class DefendersOfTheOmnissiahBuilder : TrainingBuilderBase
    {
        protected override string GetStepName() => "Defenders of the Omnissiah";

        protected sealed override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers() => null;
        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() => null;

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
        {
            // The aptitude is built directly from the enum value, unlike skills and talents, which
            // go through the lookups by type or name.
            yield return new AptitudeBaseData(AptitudeType.TECH);
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills() => null;

        protected override IEnumerable<TalentBaseData> BuildForcedTalents() => null;

        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills() => null;

        protected override IEnumerable<TalentBaseData> BuildSpecialityTalents() => null;

        protected override string GetTrainingBonus() => null;
    }
}
