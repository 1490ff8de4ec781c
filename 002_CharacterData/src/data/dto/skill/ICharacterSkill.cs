/*
 * Editable skill entry; Rank and MinimumRank gain setters through new.
 */
namespace CharacterData.data.dto.skill;

public interface ICharacterSkill : IReadOnlyCharacterSkill
{
    public new int Rank { get; set; }
    public new int MinimumRank { get; set; }
}
