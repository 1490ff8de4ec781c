/*
 * Sets each checkbox on the sheet by offering it to a chain of handlers in a fixed order: standard
 * skills, then specialist skills, then each characteristic in turn. The chain stops at the first
 * handler that claims the field. The current field is kept in CheckboxFieldToCheck so that
 * subclass characteristic handlers can read it.
 */
using CharacterData.data.dto.character.interfaces.characteristic;
using CharacterData.data.dto.characteristic;
using CharacterData.data.enums;
using Spire.Pdf.Widget;

namespace CharacterDataPdfCreation.pdf;

public abstract class PdfCheckboxHandler
{
    private readonly IPdfSkillCheckboxManager _pdfSkillManager;

    protected PdfCheckboxHandler(
        ICharacterWithNamesAndReadableCharacteristics< IReadOnlyCharacterCharacteristicWithName > character,
        IPdfSkillCheckboxManager pdfSkillManager )
    {
        Character = character;
        _pdfSkillManager = pdfSkillManager;
    }

    protected PdfCheckBoxWidgetFieldWidget CheckboxFieldToCheck { get; private set; } = null!;
    protected ICharacterWithNamesAndReadableCharacteristics< IReadOnlyCharacterCharacteristicWithName > Character { get; }

    public void HandleField( PdfCheckBoxWidgetFieldWidget fieldToHandle )
    {
        CheckboxFieldToCheck = fieldToHandle;

        if ( _pdfSkillManager.TryToHandleStandardSkillCheckbox( CheckboxFieldToCheck ) )
            return;

        if ( _pdfSkillManager.TryToHandleSpecialistSkillCheckbox( CheckboxFieldToCheck ) )
            return;

        if ( TryToHandleCharacteristicCheckbox( CharacteristicType.WeaponSkill ) )
            return;

        if ( TryToHandleCharacteristicCheckbox( CharacteristicType.BallisticSkill ) )
            return;

        if ( TryToHandleCharacteristicCheckbox( CharacteristicType.Strength ) )
            return;

        if ( TryToHandleCharacteristicCheckbox( CharacteristicType.Toughness ) )
            return;

        if ( TryToHandleCharacteristicCheckbox( CharacteristicType.Agility ) )
            return;

        if ( TryToHandleCharacteristicCheckbox( CharacteristicType.Intelligence ) )
            return;

        if ( TryToHandleCharacteristicCheckbox( CharacteristicType.Perception ) )
            return;

        if ( TryToHandleCharacteristicCheckbox( CharacteristicType.Willpower ) )
            return;

        // FellowshipSkill is tried last; if nothing claims the field, it keeps the state the
        // template gave it.
        TryToHandleCharacteristicCheckbox( CharacteristicType.FellowshipSkill );
    }

    protected abstract bool TryToHandleCharacteristicCheckbox( CharacteristicType characteristicType );

    /// <summary>
    /// Compares the characteristic's number of bought updates with the box's update number. With
    /// HowManyUpdates 3, boxes 1 to 3 are checked and box 4 is not. A name that finds no
    /// characteristic counts as 0 updates, so only update numbers of 0 or less pass.
    /// </summary>
    protected bool IsCharacteristicUpdatePurchased(
        int              updateNumber,
        string characteristicName )
    {
        var characteristic = Character.GetCharacteristicByName( characteristicName );
        return ( characteristic?.HowManyUpdates ?? 0 ) >= updateNumber;
    }
}
