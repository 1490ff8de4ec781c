/*
 * Describes the Hardened Fighters training step: a forced Weapon Skill modifier of 2 and one
 * forced talent, with null from the other hooks and no bonus text.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.training
{
    internal class HardenedFightersBuilder : TrainingBuilderBase
    {
        protected override string GetStepName() => "Hardened Fighters";

        /// <summary>
        /// This hook is sealed together with the choice-talent hook, so a subclass of this builder
        /// can change neither, while the remaining hooks stay overridable.
        /// </summary>
        protected sealed override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            yield return new CharacteristicModifierData(CharacteristicType.WEAPON_SKILL, 2);
        }
        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() => null;

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes() => null;

        protected override IEnumerable<SkillBaseData> BuildForcedSkills() => null;

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            yield return GetTalentByName("Street Fighting");
        }

        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills() => null;

        protected override IEnumerable<TalentBaseData> BuildSpecialityTalents() => null;

        protected override string GetTrainingBonus() => null;
    }
}
