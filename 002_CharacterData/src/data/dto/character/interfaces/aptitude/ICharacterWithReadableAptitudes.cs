/*
 * Read-only aptitude list, covariant so that lists of derived aptitude DTOs fit the base.
 */
using CharacterData.data.dto.aptitude;
using System.Collections.Generic;

namespace CharacterData.data.dto.character.interfaces.aptitude;

public interface ICharacterWithReadableAptitudes<out AptitudeDto> where AptitudeDto : ICharacterAptitude {
    IReadOnlyList<AptitudeDto> Aptitudes { get; }
}
