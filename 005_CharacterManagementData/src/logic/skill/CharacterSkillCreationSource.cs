/*
 * Builds the character skills used during creation: the base class finds the standalone skill for
 * a type, and this override wraps it with the optional speciality in a new ExtendedCharacterSkill.
 */
using CharacterData.data.dto.skill;
using CharacterManagementData.io.skill;

namespace CharacterManagementData.logic.skill;

public sealed class CharacterSkillCreationSource : CharacterSkillSource<StandaloneSkill, ExtendedCharacterSkill>
{
    public CharacterSkillCreationSource(ISkillSource<StandaloneSkill> skillSource) : base(skillSource)
    {
    }

    protected override ExtendedCharacterSkill GetCharacterSkill(StandaloneSkill originalSkill, string? speciality)
    {
        return new ExtendedCharacterSkill(originalSkill, speciality);
    }
}
