/*
 * Defines the "Press-Ganged" trial. It offers one skill choice between Barter and Common Lore,
 * both fetched through the lacking-speciality lookup, grants a forced Sound Constitution talent,
 * and has "None" as additional text. The speciality hooks and talent choices return null, and
 * BuildForcedSkills is left to the base class.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.trials
{
    internal class PressGangedBuilder : TrialsBuilderBase
    {
        protected override string GetStepName()
        {
            return "Press-Ganged";
        }

        protected override void BuildAdditionalText()
        {
            _stepToBuild.Additional = "None";
        }

        protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
        {
            // One yielded array makes one choice with two options.
            yield return
            [
                CommonCreationStepBuilder.GetSkillLackingSpecialityByType(SkillType.BARTER),
                CommonCreationStepBuilder.GetSkillLackingSpecialityByType(SkillType.COMMON_LORE)
            ];
        }

        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            return null;
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            // Passes null and true as extra arguments, unlike the plain name lookups the other
            // trials use for forced talents.
            yield return CommonCreationStepBuilder.GetTalentByName("Sound Constitution", null, true);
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
            yield return "slave";
            yield return "slavery";
            yield return "captive";
            yield return "subjugated";
            yield return "hostage";
            yield return "prisoner";
            yield return "imprisoned";
            yield return "captivity";
            yield return "bondage";
            yield return "enslaved";
            yield return "enslavement";
        }
    }
}
