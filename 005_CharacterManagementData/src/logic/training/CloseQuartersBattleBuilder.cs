/*
 * Describes the Close-Quarters Battle training step: one talent choice plus a bonus text, with
 * null from every remaining hook.
 */
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.training
{
    internal class CloseQuartersBattleBuilder : TrainingBuilderBase
    {
        protected override string GetStepName() => "Close-Quarters Battle";

        /// <summary>
        /// This override is sealed, so a subclass cannot add characteristic modifiers, while the
        /// talent choice hook below stays open to overriding.
        /// </summary>
        protected sealed override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers() => null;

        protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            // Both talents sit in a single array, which makes one choice entry with two
            // alternatives. The lookups run only when the sequence is enumerated.
            yield return
            [
                GetTalentByName("Combat Master"),
                GetTalentByName("Double Team")
            ];
        }

        protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes() => null;
        protected override IEnumerable<SkillBaseData> BuildForcedSkills() => null;

        protected override IEnumerable<TalentBaseData> BuildForcedTalents() => null;

        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills() => null;

        protected override IEnumerable<TalentBaseData> BuildSpecialityTalents() => null;

        protected override string GetTrainingBonus() => $"Members of regiments that specialise in Close Quarters Battle gain an additional + 10 bonus to all Ballistic Skill Tests made at Point-Blank Range.";
    }
}
