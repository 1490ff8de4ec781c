/*
 * Asks the user to pick one aptitude by showing a modal form built from the given list, then
 * returns whatever the form recorded as chosen once it closes.
 */
using System.Collections.Generic;
using CharacterManagementData.data.dto.choiceResult;
using WH40kCharacterManager.gui.characterCreation;
using WH40kCharacterManager.logic.aptitude;

namespace WH40kCharacterManager.gui.modal;

public sealed class AptitudeUserChoiceHandler : IAptitudeChoiceHandler {
    public AptitudeBaseData GetAptitudeChosenByUser(IReadOnlyList<AptitudeBaseData> aptitudesToChooseFrom) {
        AptitudeChangeForm aptitudeChangeForm = new AptitudeChangeForm(aptitudesToChooseFrom);
        aptitudeChangeForm.ShowDialog();
        return aptitudeChangeForm.ChosenAptitude;
    }
}
