/*
 * Describes a change history asynchronously as a read-only map from string keys to lists of
 * description lines.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using CharacterData.data.dto;

namespace WH40kCharacterManager.logic.changes;

public interface IChangesHistoryDescriptor
{
    Task<IReadOnlyDictionary<string, IReadOnlyList<string>>> GetHistoryChangesDescriptionAsync(
        IReadOnlyList<CharacterChangeBaseDataDto> changesHistory);
}
