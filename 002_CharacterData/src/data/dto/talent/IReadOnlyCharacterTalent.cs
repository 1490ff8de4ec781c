/*
 * Read-only talent entry with two counts, a bought flag and an optional speciality.
 */
namespace CharacterData.data.dto.talent;

public interface IReadOnlyCharacterTalent : IDtoWithId, ITalent
{
    int MinimumHowMany { get; }
    int HowMany { get; }
    bool IsBought { get; }
    string? Speciality { get; }
}
