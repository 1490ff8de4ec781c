/*
 * Asks the user to pick one characteristic through a modal dialog that cannot be dismissed without
 * confirming, and returns the caller's own list element.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CharacterData.data.dto.characteristic;
using WH40kCharacterManager.gui.characteristic;
using WH40kCharacterManager.logic.characteristics;

namespace WH40kCharacterManager.gui.modal;

public sealed class CharacteristicUserChoiceHandler : ICharacteristicChoiceHandler
{
    public CharacteristicDto GetChosenCharacteristic<CharacteristicDto>(IReadOnlyList<CharacteristicDto> characteristicsToChooseFrom)
        where CharacteristicDto : IReadOnlyCharacterCharacteristicWithName
    {
        CharacteristicChoiceDialog modal = new CharacteristicChoiceDialog((IReadOnlyList<IReadOnlyCharacterCharacteristicWithName>) characteristicsToChooseFrom);
        // Any result other than OK, such as closing or cancelling, reopens the dialog, so the
        // method returns only after a confirmed choice.
        for (DialogResult dialogResult = DialogResult.Cancel; DialogResult.OK != dialogResult; dialogResult = modal.ShowDialog());
        // The index is read back into the original list, so the caller gets its own element type;
        // this relies on the dialog keeping the order it was given.
        return characteristicsToChooseFrom[modal.ChosenCharacteristicIndex];
    }
}
