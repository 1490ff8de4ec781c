/*
 * Extends named editable talents with RemoveTalent, the only member it adds. TalentDto is
 * invariant because RemoveTalent takes it as input.
 */
using CharacterData.data.dto.talent;

namespace CharacterData.data.dto.character.interfaces.talent;

public interface ICharacterWithNamesAndFullyEditableTalents<TalentDto> : IEditableCharacterWithNamesAndTalents<TalentDto>
    where TalentDto : ICharacterTalent, IReadOnlyCharacterTalentWithName
{
    void RemoveTalent(TalentDto talent);
}
