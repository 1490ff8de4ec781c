/*
 * Editable power entry whose two counts gain setters through new.
 */
namespace CharacterData.data.dto.power;

public interface ICharacterPower : IReadOnlyCharacterPower
{
    public new int HowMany { get; set; }
    public new int MinimumHowMany { get; set; }
}
