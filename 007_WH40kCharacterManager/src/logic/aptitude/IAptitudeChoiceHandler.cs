/*
 * Asks the user to pick one aptitude from the given indexed list.
 */
using CharacterManagementData.data.dto.choiceResult;

namespace WH40kCharacterManager.logic.aptitude;

public interface IAptitudeChoiceHandler
{
    AptitudeBaseData GetAptitudeChosenByUser(IReadOnlyList<AptitudeBaseData> aptitudesToChooseFrom);
}
