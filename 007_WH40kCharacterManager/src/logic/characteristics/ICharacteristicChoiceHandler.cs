/*
 * Contract for picking one characteristic from a list; the return type is nullable, so an
 * implementation can return null when nothing is chosen.
 */
using CharacterData.data.dto.characteristic;

namespace WH40kCharacterManager.logic.characteristics;

public interface ICharacteristicChoiceHandler
{
    CharacteristicDto? GetChosenCharacteristic<CharacteristicDto>(IReadOnlyList<CharacteristicDto> characteristicsToChooseFrom)
        where CharacteristicDto : IReadOnlyCharacterCharacteristicWithName;
}
