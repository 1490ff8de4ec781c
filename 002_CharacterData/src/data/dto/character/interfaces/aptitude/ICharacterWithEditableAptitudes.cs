/*
 * Aptitude list that callers can add to one item at a time or replace in full; AptitudeDto must be
 * a reference type.
 */
using CharacterData.data.dto.aptitude;
using System.Collections.Generic;

namespace CharacterData.data.dto.character.interfaces.aptitude;

public interface ICharacterWithEditableAptitudes<AptitudeDto> where AptitudeDto : class, ICharacterAptitude {
    IReadOnlyList<AptitudeDto> Aptitudes { get; }

    void AddAptitude(AptitudeDto aptitude);
    void ReplaceAptitudesWith(IEnumerable<AptitudeDto> aptitudes);
}
