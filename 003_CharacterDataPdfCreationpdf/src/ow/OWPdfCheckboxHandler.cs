/*
 * Sets each characteristic advance checkbox on the OW sheet. The number at the end of the field
 * name is used as the upgrade number without any shift. The box is ticked if that upgrade was
 * purchased or if the characteristic's elite bonus reaches it.
 */
using CharacterData.data.dto.character.interfaces.characteristic;
using CharacterData.data.dto.characteristic;
using CharacterData.data.enums;
using Spire.Pdf.Widget;

namespace CharacterDataPdfCreation.pdf.ow;

public sealed class OWPdfCheckboxHandler : PdfCheckboxHandler
{
    private const int EliteAndUpdgradeSumThreshold = 7;

    public OWPdfCheckboxHandler(
        ICharacterWithNamesAndReadableCharacteristics<IReadOnlyCharacterCharacteristicWithName> character,
        IPdfSkillCheckboxManager pdfSkillManager)
        : base(character, pdfSkillManager)
    {
    }

    protected override bool TryToHandleCharacteristicCheckbox(CharacteristicType characteristicType)
    {
        string characteristicNameInPdf = StandaloneCharacteristic.CharacteristicDictionary[characteristicType];
        if (!CheckboxFieldToCheck.Name.Contains(characteristicNameInPdf))
        {
            return false;
        }

        int upgradeValue = int.Parse(CheckboxFieldToCheck.Name.Split(' ').Last());
        CheckboxFieldToCheck.Checked = IsCharacteristicUpdatePurchased(upgradeValue, characteristicNameInPdf)
            || IsEliteBonusChosen(upgradeValue, characteristicNameInPdf);

        return true;
    }

    /// <summary>
    /// Boxes from 7 minus the elite bonus upward count as filled: a bonus of 2 ticks boxes numbered
    /// 5 and above, and a bonus of 0 ticks only 7 and above.
    /// </summary>
    private bool IsEliteBonusChosen(int upgradeNumber, string characteristicName)
    {
        int eliteBonus = Character.GetCharacteristicByName(characteristicName).EliteBonus;
        return EliteAndUpdgradeSumThreshold - eliteBonus <= upgradeNumber;
    }
}
