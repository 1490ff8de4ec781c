/*
 * Describes the Favoured Foe training step, which contributes one skill and one talent fetched
 * through the lacking-speciality lookups. Every other hook returns null, and there is no bonus
 * text.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.training
{
    internal class FavouredFoeBuilder : TrainingBuilderBase
    {
        protected override string GetStepName() => "Favoured Foe";

        protected sealed override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers() => null;
        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() => null;

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes() => null;

        protected override IEnumerable<SkillBaseData> BuildForcedSkills() => null;

        protected override IEnumerable<TalentBaseData> BuildForcedTalents() => null;

        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
        {
            // Unlike the forced lookups in the sibling builders, these calls pass only the type or
            // name and no subject text.
            yield return GetSkillLackingSpecialityByType(SkillType.COMMON_LORE);
        }

        protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
        {
            yield return GetTalentLackingSpecialityByName("Hatred");
        }

        protected override string GetTrainingBonus() => null;
    }
}
