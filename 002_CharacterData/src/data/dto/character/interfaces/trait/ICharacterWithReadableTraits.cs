/*
 * Read contract for a character's traits: the full list plus lookup of one trait by id.
 */
using CharacterData.data.dto.trait;

namespace CharacterData.data.dto.character.interfaces.trait;

public interface ICharacterWithReadableTraits<out TraitDto> where TraitDto : IReadOnlyCharacterTrait
{
    IReadOnlyList<TraitDto> Traits { get; }
    TraitDto GetTraitById(long id);
}
