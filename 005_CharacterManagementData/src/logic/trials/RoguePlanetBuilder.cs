/*
 * Defines the "Rogue Planet" trial: a skill choice between Common Lore and Scholastic Lore, a
 * forced Keen Intuition talent, and an Insanity Points roll described as 1d5. Both factories
 * include this same builder.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.trials
{
    internal class RoguePlanetBuilder : TrialsBuilderBase
    {
        protected override string GetStepName()
        {
            return "Rogue Planet";
        }

        protected override void BuildAdditionalText()
        {
            _stepToBuild.Additional = "You gain 1d5 Insanity Points";
        }

        protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
        {
            // Both options come from GetSkillByType with no second argument. By contrast,
            // Press-Ganged uses the lacking-speciality lookup for its Common Lore option.
            yield return
            [
                CommonCreationStepBuilder.GetSkillByType(SkillType.COMMON_LORE),
                CommonCreationStepBuilder.GetSkillByType(SkillType.SCHOLASTIC_LORE)
            ];
        }

        /// <summary>
        /// Sealed, so subclasses cannot offer talent choices.
        /// </summary>
        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            return null;
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            yield return CommonCreationStepBuilder.GetTalentByName("Keen Intuition");
        }

        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
        {
            return null;
        }

        protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
        {
            return null;
        }

        protected sealed override CreationPointsData BuildCreationPointsData()
        {
            // This is the same points object that Cautious Moves and Treason build, and it must
            // stay aligned with the 1d5 in the additional text.
            return new(PointsChoiceType.INSANITY, 0, RollType.D5);
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "treasure";
            yield return "mystery";
            yield return "mysterious";
            yield return "unnatural";
            yield return "strange";
        }
    }
}
