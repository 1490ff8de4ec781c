/*
 * Source contract that yields StandaloneTrait items through GetAllTraits.
 */
using CharacterData.data.dto.trait;

namespace CharacterData.io;

public interface ITraitSource
{
    IEnumerable<StandaloneTrait> GetAllTraits();
}
