/*
 * A skill source that keeps CharacterSkillSource's lookup logic and only defines how a standalone
 * skill plus a speciality becomes an ExtendedCharacterSkill.
 */
using CharacterManagementData.io.skill;
using CharacterManagementData.logic.skill;
using WH40kCharacterManager.data.dto.skill;

namespace WH40kCharacterManager.io.database;

public sealed class CharacterSkillDatabaseSource : CharacterSkillSource<StandaloneSkill, ExtendedCharacterSkill>
{
    public CharacterSkillDatabaseSource(ISkillSource<StandaloneSkill> skillSource) : base(skillSource)
    {
    }

    protected override ExtendedCharacterSkill GetCharacterSkill(StandaloneSkill originalSkill, string speciality) =>
        new ExtendedCharacterSkill(originalSkill, speciality);
}
