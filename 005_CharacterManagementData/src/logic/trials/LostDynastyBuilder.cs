/*
 * Defines the "Lost Dynasty" trial, whose only content is the Profit Factor gain stated in the
 * additional text and a list of tags, because every skill and talent hook returns null.
 * BuildForcedSkills is not overridden, so whatever the base class supplies for it applies
 * unchanged.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.trials
{
    internal class LostDynastyBuilder : TrialsBuilderBase
    {
        protected override string GetStepName()
        {
            return "Lost Dynasty";
        }

        protected override void BuildAdditionalText()
        {
            // The Profit Factor gain exists here only as display text, and nothing in this class
            // produces a value for it.
            _stepToBuild.Additional = "You gain 1 Profit Factor";
        }

        protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
        {
            return null;
        }

        /// <summary>
        /// Sealed, so subclasses cannot add talent choices to this step.
        /// </summary>
        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            return null;
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            return null;
        }

        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
        {
            return null;
        }

        protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
        {
            return null;
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "rediscovery";
            yield return "rogue trader";
            yield return "wealth";
            yield return "wealthy";
            yield return "treasure";
            yield return "warrant of trade";
            yield return "influencial";
            yield return "rich";
        }
    }
}
