/*
 * Read-only malignancy list, covariant so that lists of derived malignancy DTOs fit the base.
 */
using CharacterData.data.dto.malignancy;
using System.Collections.Generic;

namespace CharacterData.data.dto.character.interfaces;

public interface ICharacterWithReadableMaligancies<out MalignancyDto> where MalignancyDto : ICharacterMalignancy {
    IReadOnlyList<MalignancyDto> Malignancies { get; }
}
