/*
 * Describes the Demolitionists training step: a forced Intelligence modifier of 2, two forced
 * skills, one forced talent and a bonus text about Tech-Use tests.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.training
{
    internal class DemolitionistsBuilder : TrainingBuilderBase
    {
        protected override string GetStepName() => "Demolitionists";

        protected sealed override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            yield return new CharacteristicModifierData(CharacteristicType.INTELLIGENCE, 2);
        }
        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() => null;

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes() => null;

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            // These skills take no subject, so the type-only form of the lookup is used. Both are
            // yielded in this order on each enumeration.
            yield return GetSkillByType(SkillType.INTIMIDATE);
            yield return GetSkillByType(SkillType.DRIVE);
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            yield return GetTalentByName("Nerves of Steel");
        }

        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills() => null;

        protected override IEnumerable<TalentBaseData> BuildSpecialityTalents() => null;

        /// <summary>
        /// The dollar sign marks an interpolated string, but it has no placeholders, so the value
        /// is the literal text.
        /// </summary>
        protected override string GetTrainingBonus() => $"Due to their training and experience, characters from a demolitionists regiment gain an additional +10 bonuses to Tech-Use Tests made for the Demolitions special use of the Skill.";
    }
}
