/*
 * Write-only contract for adding talents; it is contravariant, so an adder for a base talent type
 * also accepts derived ones.
 */
using CharacterData.data.dto.talent;

namespace CharacterData.data.dto.character.interfaces.talent;

public interface ICharacterWithEditableTalents<in TalentDto> where TalentDto : ICharacterTalent
{
    void AddTalent(TalentDto talent);
}
