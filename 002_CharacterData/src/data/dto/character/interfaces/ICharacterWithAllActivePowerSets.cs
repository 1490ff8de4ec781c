/*
 * Exposes a character id and all of its active power sets as strings.
 */
using System.Collections.Generic;

namespace CharacterData.data.dto.character.interfaces;

public interface ICharacterWithAllActivePowerSets {
    long Id { get; }
    IEnumerable<string> GetAllActivePowerSets();
}
