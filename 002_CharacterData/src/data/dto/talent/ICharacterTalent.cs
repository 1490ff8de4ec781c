/*
 * Editable talent whose counts gain setters, while Speciality is init-only and so fixed once the
 * object is built.
 */
namespace CharacterData.data.dto.talent;

public interface ICharacterTalent : IReadOnlyCharacterTalent
{
    public new int MinimumHowMany { get; set; }
    public new int HowMany { get; set; }

    public new string? Speciality { get; init; }
}
