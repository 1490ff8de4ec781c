/*
 * Id plus nullable value delta for a trait or power, found by comparing the new element with its
 * match on the old character. It is also the base for characteristic and speciality changes.
 */
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.character.interfaces.power;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.power;
using CharacterData.data.dto.trait;

namespace CharacterData.data.entities.change;

public class ElementChange {
    public ElementChange() { }

    public ElementChange(
        ICharacterForTraitChangeCheck<IReadOnlyCharacterCharacteristic, IReadOnlyCharacterTrait> oldCharacter,
        ICharacterForTraitChangeCheck<IReadOnlyCharacterCharacteristic, IReadOnlyCharacterTrait> newCharacter,
        IReadOnlyCharacterTrait newTrait) {
        Id = newTrait.TraitId;

        // Each side's value is computed against its own character. With no old trait the full new
        // value counts as gained, and a null on either side makes the delta null.
        ValueChange = newTrait.CalculateValue(newCharacter);

        var oldTrait = oldCharacter.GetTraitById(newTrait.TraitId);

        if (oldTrait != null) {
            int? oldValue = oldTrait.CalculateValue(oldCharacter);

            ValueChange -= oldValue;
        }
    }

    public ElementChange(ICharacterWithReadablePowers<IReadOnlyCharacterPower> oldCharacter, IReadOnlyCharacterPower newPower) {
        Id = newPower.PowerId;

        // The power delta is plain HowMany: old 1 and new 3 gives 2. A power the old character
        // lacked counts in full.
        ValueChange = newPower.HowMany;

        var oldPower = oldCharacter.GetPowerById(newPower.PowerId);

        if (oldPower != null) {
            ValueChange -= oldPower.HowMany;
        }
    }

    public long Id { get; set; }

    public int? ValueChange { get; set; }
}
