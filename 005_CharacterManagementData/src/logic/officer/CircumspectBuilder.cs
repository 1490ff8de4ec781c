/*
 * Defines the Circumspect officer step with no forced skills and one forced talent, Foresight.
 * Every other creation hook keeps the fixed values sealed in OfficerBuilderBase.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.officer;

public class CircumspectBuilder : OfficerBuilderBase
{
    protected override string GetStepName()
        => "Circumspect";

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
        => null;

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        yield return CommonCreationStepBuilder.GetTalentByName("Foresight");
    }
}
