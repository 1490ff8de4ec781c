/*
 * Read-only elite advances, exposed as a list or looked up by EliteAdvanceType, and covariant in
 * the DTO type.
 */
using System.Collections.Generic;

namespace CharacterData.data.dto.character.interfaces;

public interface ICharacterWithReadableEliteAdvanceData<out EliteAdvanceDto> where EliteAdvanceDto : IEliteAdvanceData {
    IReadOnlyList<EliteAdvanceDto> EliteAdvances { get; }
    EliteAdvanceDto GetAdvanceByType(enums.EliteAdvanceType type);
}
