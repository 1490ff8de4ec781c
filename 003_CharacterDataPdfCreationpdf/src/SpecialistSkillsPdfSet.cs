/*
 * Groups the chosen specialities of one specialist skill type and reports when their count passes
 * a limit. In JSON the type travels as a skill name: StandaloneSkill.ParseSkillName maps it to
 * Type on load, and SkillDictionary maps it back on save.
 */
using System.Text.Json.Serialization;
using CharacterData.data.dto.skill;
using CharacterData.data.enums;

namespace CharacterDataPdfCreation.pdf;

public sealed class SpecialistSkillsPdfSet<SkillDto>
{
    private readonly List<SkillDto> _skills = [];

    public SpecialistSkillsPdfSet(SkillType type, int limit)
    {
        Type = type;
        Limit = limit;
    }

    /// <summary>
    /// Limit is not set here and keeps its default of zero.
    /// </summary>
    [JsonConstructor]
    public SpecialistSkillsPdfSet(string skillName, IReadOnlyList<SkillDto> skills)
    {
        SkillName = skillName;
        AddSkills(skills);
    }

    public IReadOnlyList<SkillDto> Skills => _skills;
    public int Limit { get; }

    public string SkillName
    {
        get => StandaloneSkill.SkillDictionary[Type];
        private set => Type = StandaloneSkill.ParseSkillName(value);
    }

    [JsonIgnore]
    public SkillType Type { get; private set; }

    /// <summary>
    /// With a limit of 2, three skills exceed it and two do not.
    /// </summary>
    [JsonIgnore]
    public bool ExceedsLimit => Skills.Count > Limit;

    public void AddSkill(SkillDto speciality) => _skills.Add(speciality);

    public void AddSkills(IEnumerable<SkillDto> specialities) => _skills.AddRange(specialities);
}
