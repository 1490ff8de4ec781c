/*
 * Joins readable elite advance data with read-only XP and declares no members itself.
 */
namespace CharacterData.data.dto.character.interfaces;

public interface ICharacterWithReadableEliteAdvanceDataAndXp<out EliteAdvanceDto>
    : ICharacterWithReadableEliteAdvanceData<EliteAdvanceDto>, IReadOnlyCharacterWithXp
    where EliteAdvanceDto : IEliteAdvanceData
{
}
