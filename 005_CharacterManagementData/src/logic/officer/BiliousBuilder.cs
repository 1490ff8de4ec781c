/*
 * Defines the Bilious officer step. It forces no skills and exactly one talent, Paranoia, which is
 * looked up by name when the caller enumerates the talent sequence.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.officer;

public class BiliousBuilder : OfficerBuilderBase
{
    protected override string GetStepName()
        => "Bilious";

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
        => null;

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        yield return CommonCreationStepBuilder.GetTalentByName("Paranoia");
    }
}
