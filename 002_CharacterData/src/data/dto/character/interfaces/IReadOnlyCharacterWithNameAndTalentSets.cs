/*
 * Pairs the character's name with readable talent sets and declares no members of its own.
 */
using CharacterData.logic.talentSet;

namespace CharacterData.data.dto.character.interfaces;

public interface IReadOnlyCharacterWithNameAndTalentSets<out TalentSetDto> : IReadOnlyCharacterWithName, ICharacterWithReadableTalentSets<TalentSetDto>
    where TalentSetDto : ITalentSet
{
}
