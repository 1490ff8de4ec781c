/*
 * Narrows readable aptitudes to DTOs with names and adds no members of its own.
 */
using CharacterData.data.dto.aptitude;

namespace CharacterData.data.dto.character.interfaces.aptitude;

public interface ICharacterWithNamesAndReadableAptitudes<out AptitudeDto> : ICharacterWithReadableAptitudes<AptitudeDto>
    where AptitudeDto : ICharacterAptitudeWithName
{
}
