/*
 * Describes the Defenders of the Faith training step: a forced Fellowship modifier of 3, two
 * forced lore skills and one forced talent. The remaining hooks return null, and there is no bonus
 * text.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.training
{
    internal class DefendersOfTheFaithBuilder : TrainingBuilderBase
    {
        protected override string GetStepName() => "Defenders of the Faith";

        protected sealed override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            yield return new CharacteristicModifierData(CharacteristicType.FELLOWSHIP, 3);
        }
        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() => null;

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes() => null;

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            // These are two entries of the same skill type, told apart only by their subject text,
            // and both are yielded in this order on each enumeration.
            yield return GetSkillByType(SkillType.SCHOLASTIC_LORE, "Ecclesiarchy");
            yield return GetSkillByType(SkillType.SCHOLASTIC_LORE, "Imperial Creed");
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            yield return GetTalentByName("Unshakeable Faith");
        }

        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills() => null;

        protected override IEnumerable<TalentBaseData> BuildSpecialityTalents() => null;

        protected override string GetTrainingBonus() => null;
    }
}
