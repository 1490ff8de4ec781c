/*
 * Read-only talent set plus every talent set as strings, covariant in the talent set type.
 */
using CharacterData.logic.talentSet;
using System.Collections.Generic;

namespace CharacterData.data.dto.character.interfaces;

public interface ICharacterWithReadableTalentSets<out TalentSetDto> where TalentSetDto : ITalentSet {
    TalentSetDto TalentSet { get; }
    IEnumerable<string> GetAllTalentSets();
}
