/*
 * Joins named readable talents with editable talents. TalentDto is invariant and must be both
 * editable and named.
 */
using CharacterData.data.dto.talent;

namespace CharacterData.data.dto.character.interfaces.talent;

public interface IEditableCharacterWithNamesAndTalents<TalentDto> : ICharacterWithNamesAndReadableTalents<TalentDto>, ICharacterWithEditableTalents<TalentDto>
    where TalentDto : ICharacterTalent, IReadOnlyCharacterTalentWithName
{
}
