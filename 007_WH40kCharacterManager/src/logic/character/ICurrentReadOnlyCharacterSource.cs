/*
 * Exposes the current character as a read-only property.
 */
using WH40kCharacterManager.data.dto.character;

namespace WH40kCharacterManager.logic.character;

public interface ICurrentReadOnlyCharacterSource
{
    public Character CurrentCharacter { get; }
}
