/*
 * Serves skills from a static list cached per SkillDto type, read once through the read-only CRUD
 * service and shared by all instances.
 */
using CharacterData.data.dto.skill;
using CharacterManagementData.io.skill;
using GenericServices;

namespace CharacterManagementData.io.database.skill;

public sealed class SkillDatabaseSource<SkillDto> : ISkillSource<SkillDto> where SkillDto : class, ISkill
{
    private static IReadOnlyList<SkillDto>? _allSkills;
    private readonly IReadOnlyCrudServicesAsync _databaseService;

    public SkillDatabaseSource(IReadOnlyCrudServicesAsync databaseService) => _databaseService = databaseService;

    public IReadOnlyList<SkillDto> GetAllSkills() =>
        _allSkills ??= _databaseService.ReadManyNoTracked<SkillDto>().ToList();

    /// <summary>
    /// Single throws for an unknown or duplicated skill name.
    /// </summary>
    public bool IsSkillSpecialist(string name) => GetAllSkills().Single(s => s.Name == name).IsSpecialist;
}
