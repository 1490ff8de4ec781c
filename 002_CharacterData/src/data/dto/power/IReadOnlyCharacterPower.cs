/*
 * Read-only power entry on a character: the power id and two counts.
 */
namespace CharacterData.data.dto.power;

public interface IReadOnlyCharacterPower : IDtoWithId
{
    public long PowerId { get; }
    public int HowMany { get; }
    public int MinimumHowMany { get; }
}
