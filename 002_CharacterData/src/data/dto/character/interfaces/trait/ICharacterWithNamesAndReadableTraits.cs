/*
 * Narrows readable traits to DTOs with names and declares nothing of its own.
 */
using CharacterData.data.dto.trait;

namespace CharacterData.data.dto.character.interfaces.trait;

public interface ICharacterWithNamesAndReadableTraits<out TraitDto> : ICharacterWithReadableTraits<TraitDto>
    where TraitDto : IReadOnlyCharacterTraitWithName
{
}
