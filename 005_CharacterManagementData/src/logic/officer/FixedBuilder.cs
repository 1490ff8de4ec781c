/*
 * Defines the Fixed officer step. It forces one skill, Acrobatics, looked up by SkillType, and
 * returns null for forced talents, so this step grants no talent.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.officer;

public class FixedBuilder : OfficerBuilderBase
{
    protected override string GetStepName()
        => "Fixed";

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.ACROBATICS);
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
        => null;
}
