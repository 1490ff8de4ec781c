/*
 * Defines the Obrivel "Calamity" trial. It grants Light Sleeper outright, offers two talent
 * choices (Iron Jaw or Jaded, and Hardy or Nerves of Steel), and records a Profit Factor loss in
 * the additional text. The skill hooks return null, and BuildForcedSkills is left to the base
 * class.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.trials
{
    internal class ObrivelCalamityBuilder : TrialsBuilderBase
    {
        protected override string GetStepName()
        {
            return "Calamity";
        }

        protected override void BuildAdditionalText()
        {
            _stepToBuild.Additional = "You lose 1 Profit Factor";
        }

        protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
        {
            return null;
        }

        /// <summary>
        /// Unlike most trials here, this method is not sealed. Each yielded array forms one
        /// separate choice, so this step yields two choices of two talents each.
        /// </summary>
        protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {

            // The collection expression builds the array from the lookup results, and those
            // lookups run only when enumeration reaches this element.
            yield return
            [
                CommonCreationStepBuilder.GetTalentByName("Iron Jaw"),
                CommonCreationStepBuilder.GetTalentByName("Jaded")
            ];

            yield return
            [
                CommonCreationStepBuilder.GetTalentByName("Hardy"),
                CommonCreationStepBuilder.GetTalentByName("Nerves of Steel")
            ];
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            yield return CommonCreationStepBuilder.GetTalentByName("Light Sleeper");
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
            yield return "famine";
            yield return "disaster";
            yield return "plague";
            yield return "desperate";
            yield return "extremis";
            yield return "horror";
        }
    }
}
