/*
 * Read-only skill entry: skill id, rank, minimum rank and an optional speciality.
 */
namespace CharacterData.data.dto.skill;

public interface IReadOnlyCharacterSkill : IDtoWithId
{
    public long SkillId { get; }
    public int Rank { get; }
    public int MinimumRank { get; }
    public string? Speciality { get; }
}
