/*
 * Turns a skill type into a character skill in two steps. GetCharacterSkillByType first finds the
 * single matching skill in the injected source, comparing its Name against the name mapped for the
 * type. The subclass's GetCharacterSkill then builds the result from that skill and the
 * speciality.
 */
using System.Linq;
using CharacterData.data.dto.skill;
using CharacterData.data.enums;
using CharacterManagementData.io.skill;

namespace CharacterManagementData.logic.skill;

public abstract class CharacterSkillSource<SkillDto, CharacterSkillDto> : ICharacterSkillSource<SkillDto, CharacterSkillDto>
    where SkillDto : class, ISkill
    where CharacterSkillDto : IReadOnlyCharacterSkill
{
    private readonly ISkillSource<SkillDto> _skillSource;

    protected CharacterSkillSource(ISkillSource<SkillDto> skillSource)
    {
        _skillSource = skillSource;
    }

    public CharacterSkillDto GetCharacterSkillByType(SkillType type, string? speciality = null)
    {
        // Single throws if no skill, or more than one, carries the mapped name. The full list from
        // GetAllSkills is scanned on every call.
        var originalSkill = _skillSource.GetAllSkills().Single(s => s.Name == StandaloneSkill.SkillDictionary[type]);
        return GetCharacterSkill(originalSkill, speciality);
    }

    protected abstract CharacterSkillDto GetCharacterSkill(SkillDto originalSkill, string? speciality);

    public bool IsSkillSpecialist(string name)
    {
        return _skillSource.IsSkillSpecialist(name);
    }
}
