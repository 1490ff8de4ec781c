/*
 * Describes the Crusaders training step: a forced Weapon Skill modifier, one forced talent and one
 * talent choice, with no bonus text and null from the remaining hooks.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.training
{
    internal class CrusadersBuilder : TrainingBuilderBase
    {
        protected override string GetStepName() => "Crusaders";

        protected sealed override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            // Yields a single modifier that pairs the characteristic type with the amount 2.
            yield return new CharacteristicModifierData(CharacteristicType.WEAPON_SKILL, 2);
        }

        protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            // This is a single choice entry with two alternatives. The second lookup passes the
            // text "Ecclesiarchy" and a boolean flag alongside the name, while the first uses the
            // name alone.
            yield return
            [
                GetTalentByName("Hatred"),
                GetTalentByName("Peer", "Ecclesiarchy", true)
            ];
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes() => null;

        protected override IEnumerable<SkillBaseData> BuildForcedSkills() => null;

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            yield return GetTalentByName("Frenzy");
        }

        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills() => null;

        protected override IEnumerable<TalentBaseData> BuildSpecialityTalents() => null;

        protected override string GetTrainingBonus() => null;
    }
}
