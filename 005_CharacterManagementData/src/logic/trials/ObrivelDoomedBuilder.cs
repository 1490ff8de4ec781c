/*
 * Defines the Obrivel "Doomed From The Very Beginning" trial: a forced Lightning Reflexes talent,
 * a forced Forbidden Lore skill, and an Insanity Points roll on a ten-sided die. The additional
 * text and BuildCreationPointsData describe that same roll in two places.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.trials
{
    internal class ObrivelDoomedBuilder : TrialsBuilderBase
    {
        protected override void BuildAdditionalText()
        {
            // This mirrors RollType.D10 below, and editing one without the other makes the shown
            // text disagree with the points record.
            _stepToBuild.Additional = "You gain 1d10 Insanity Points";
        }

        protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
        {
            return null;
        }

        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            return null;
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            yield return CommonCreationStepBuilder.GetTalentByName("Lightning Reflexes");
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            // No second argument is passed here, whereas the Forbidden Knowledge trial passes one
            // for each option.
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.FORBIDDEN_LORE);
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
            // Sealed, and it constructs a new points object on each call.
            return new(PointsChoiceType.INSANITY, 0, RollType.D10);
        }

        protected override string GetStepName()
        {
            return "Doomed From The Very Beginning";
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "catastrophe";
            yield return "disaster";
            yield return "damned";
            yield return "overwhelmed";
        }
    }
}
