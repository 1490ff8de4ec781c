namespace CharacterData.data.dto.skill;

public interface ICharacterSkill : IReadOnlyCharacterSkill
{
    public const int MaximumRank = 4;
    
    public new int Rank { get; set; }
    public new int MinimumRank { get; set; }
}
