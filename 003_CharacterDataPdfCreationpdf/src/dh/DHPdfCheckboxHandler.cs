/*
 * Sets each characteristic advance checkbox on the DH sheet from whether the character bought that
 * upgrade. A field whose name contains the characteristic's PDF name ends in a number, which is
 * shifted down by two before it is checked against the purchased upgrades.
 */
using CharacterData.data.dto.character.interfaces.characteristic;
using CharacterData.data.dto.characteristic;
using CharacterData.data.enums;
using Spire.Pdf.Widget;

namespace CharacterDataPdfCreation.pdf.dh;

public sealed class DHPdfCheckboxHandler : PdfCheckboxHandler
{
    private const int CharacteristicUpdateBias = 2;

    public DHPdfCheckboxHandler(
        ICharacterWithNamesAndReadableCharacteristics<IReadOnlyCharacterCharacteristicWithName> character,
        IPdfSkillCheckboxManager pdfSkillManager)
        : base(character, pdfSkillManager)
    {
    }

    protected override bool TryToHandleCharacteristicCheckbox(CharacteristicType characteristicType)
    {
        string characteristicNameInPdf = StandaloneCharacteristic.CharacteristicDictionary[characteristicType];
        // The match is by substring, and a field for another characteristic returns false with its
        // checkbox untouched.
        if (!CheckboxFieldToCheck.Name.Contains(characteristicNameInPdf))
        {
            return false;
        }

        // The last space-separated token must parse as an integer, otherwise int.Parse throws; a
        // name ending in 3 is checked as upgrade 1.
        int upgradeValue = int.Parse(CheckboxFieldToCheck.Name.Split(' ').Last()) - CharacteristicUpdateBias;
        CheckboxFieldToCheck.Checked = IsCharacteristicUpdatePurchased(upgradeValue, characteristicNameInPdf);

        return true;
    }
}
