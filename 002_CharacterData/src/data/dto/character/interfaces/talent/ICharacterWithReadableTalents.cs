/*
 * Read contract for talents that mirrors the skill contract: the full list, lookup by id with an
 * optional speciality, and the entries of a speciality group.
 */
using CharacterData.data.dto.talent;

namespace CharacterData.data.dto.character.interfaces.talent;

public interface ICharacterWithReadableTalents<out TalentDto> where TalentDto : IReadOnlyCharacterTalent
{
    IReadOnlyList<TalentDto> Talents { get; }

    TalentDto GetTalentById(long id, string? speciality = null);

    IReadOnlyList<TalentDto> GetTalentsFromSpecialityGroup(long id);
}
