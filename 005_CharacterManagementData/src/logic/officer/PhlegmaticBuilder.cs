/*
 * Defines the Phlegmatic officer choice for OfficerBuilderBase: it names the step and forces two
 * Common Lore skills, Imperial Guard and War, with no forced talents.
 */
using CharacterData.data.enums;
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.skill;
using System.Collections.Generic;

namespace CharacterManagementData.logic.officer
{
    public class PhlegmaticBuilder : OfficerBuilderBase
    {
        protected override string GetStepName()
        {
            return "Phlegmatic";
        }

        /// <summary>
        /// As a yield iterator, each CommonLore lookup runs lazily on every enumeration, not when
        /// this method is called.
        /// </summary>
        protected override IEnumerable<data.dto.choiceResult.SkillBaseData> BuildForcedSkills()
        {
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.CommonLore, "Imperial Guard");
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.CommonLore, "War");
        }

        protected override IEnumerable<data.dto.choiceResult.TalentBaseData> BuildForcedTalents()
        {
            return null;
        }
    }
}
