/*
 * Combines readable talent sets and readable talents into one contract with no members of its own.
 * Both DTO parameters are covariant out parameters.
 */
using CharacterData.data.dto.character.interfaces.talent;
using CharacterData.data.dto.talent;
using CharacterData.logic.talentSet;

namespace CharacterData.data.dto.character.interfaces;

public interface ICharacterWithReadableTalentsAndTalentSets<out TalentSetDto, out TalentDto>
    : ICharacterWithReadableTalentSets<TalentSetDto>, ICharacterWithReadableTalents<TalentDto>
    where TalentSetDto : ITalentSet
    where TalentDto : IReadOnlyCharacterTalent
{
}
