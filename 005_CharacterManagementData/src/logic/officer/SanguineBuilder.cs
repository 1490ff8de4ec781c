/*
 * Defines the Sanguine officer step, which forces the Die Hard talent and no skills.
 */
using CharacterData.data.enums;
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.skill;
using System.Collections.Generic;

namespace CharacterManagementData.logic.officer
{
    public class SanguineBuilder : OfficerBuilderBase
    {
        protected override string GetStepName()
        {
            return "Sanguine";
        }

        protected override IEnumerable<data.dto.choiceResult.SkillBaseData> BuildForcedSkills()
        {
            // Returns null rather than an empty sequence, since this step has no forced skills.
            return null;
        }

        protected override IEnumerable<data.dto.choiceResult.TalentBaseData> BuildForcedTalents()
        {
            // Die Hard is looked up by name, with a null specialization and false for the last
            // flag.
            yield return CommonCreationStepBuilder.GetTalentByName("Die Hard", null, false);
        }
    }
}
