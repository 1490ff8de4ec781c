/*
 * Narrows readable talents to DTOs with names and declares nothing of its own.
 */
using CharacterData.data.dto.talent;

namespace CharacterData.data.dto.character.interfaces.talent;

public interface ICharacterWithNamesAndReadableTalents<out TalentDto> : ICharacterWithReadableTalents<TalentDto>
    where TalentDto : IReadOnlyCharacterTalentWithName
{
}
