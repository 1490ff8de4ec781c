/*
 * Defines the Supine officer choice for OfficerBuilderBase: its step name plus forced Common Lore
 * skills in Imperial Creed and Ecclesiarchy, with no forced talents.
 */
using CharacterData.data.enums;
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.skill;
using System.Collections.Generic;

namespace CharacterManagementData.logic.officer
{
    public class SupineBuilder : OfficerBuilderBase
    {
        protected override string GetStepName()
        {
            return "Supine";
        }

        protected override IEnumerable<data.dto.choiceResult.SkillBaseData> BuildForcedSkills()
        {
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.CommonLore, "Imperial Creed");
            yield return CommonCreationStepBuilder.GetSkillByType(SkillType.CommonLore, "Ecclesiarchy");
        }

        protected override IEnumerable<data.dto.choiceResult.TalentBaseData> BuildForcedTalents()
        {
            // Returns null rather than an empty sequence, so callers enumerating this result must
            // handle null.
            return null;
        }
    }
}
