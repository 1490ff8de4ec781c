/*
 * Describes the "High Vendetta" trial as a creation step by overriding the TrialsBuilderBase
 * hooks. It has a fixed name and "None" as additional text, one forced Lip Reading skill, one
 * Hatred talent taken through the lacking-speciality lookup, and a list of search tags. Hooks with
 * nothing to give return null rather than an empty sequence.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.trials
{
    internal class HighVendettaBuilder : TrialsBuilderBase
    {
        protected override string GetStepName()
        {
            return "High Vendetta";
        }

        protected override void BuildAdditionalText()
        {
            _stepToBuild.Additional = "None";
        }

        protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
        {
            return null;
        }

        /// <summary>
        /// Sealed, so a subclass of this builder cannot add talent choices.
        /// </summary>
        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            return null;
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            return null;
        }

        protected override IEnumerable<SkillBaseData> BuildForcedSkills()
        {
            // This is an iterator, so the lookup runs only when the sequence is enumerated, and
            // again on every enumeration.
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.LIP_READING);
        }

        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
        {
            return null;
        }

        protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
        {
            yield return CommonCreationStepBuilder.GetTalentLackingSpecialityByName("Hatred");
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "vengeance";
            yield return "revenge";
            yield return "grudge";
            yield return "quarrel";
            yield return "rival";
            yield return "rivals";
            yield return "enemy";
            yield return "opponent";
            yield return "adversary";
        }
    }
}
