/*
 * Applies alternative characteristic modifiers to one character. Each modifier either grants its
 * primary update or, when the character already has it, adds the modifier value to a
 * characteristic. Subclasses supply the containment check, the conversion from base data to a full
 * update, and the way the update is added.
 */
namespace CharacterManagementData.logic.characteristics;

using data;
using CharacterData.data;
using CharacterData.data.dto.character.interfaces.characteristic;
using data.dto.characteristic;
using data.dto.choiceResult;

public abstract class AlternativeCharacteristicModifierHandler<PrimaryUpdateBaseData, FullPrimaryUpdate, CharacterDto>
    where PrimaryUpdateBaseData : IElementThatCanBeEmpty, IElementWithEditableSpeciality
    where CharacterDto : ICharacterWithNamesAndReadableCharacteristics<ExtendedCharacterCharacteristic>
{
    protected abstract bool DoesCharacterContainPrimaryUpdateInstance(PrimaryUpdateBaseData baseData, CharacterDto character);

    protected abstract FullPrimaryUpdate GetUpdateByBaseData(PrimaryUpdateBaseData baseData);

    protected abstract void AddUpdateToCharacter(FullPrimaryUpdate update, CharacterDto character);

    /// <summary>
    /// Modifiers are processed in sequence order against the same character, and each yields
    /// exactly one outcome: a characteristic change or a new update, never both.
    /// </summary>
    public void Handle(CharacterDto character, IEnumerable<AlternativeCharacteristicModifier<PrimaryUpdateBaseData>> modifiers)
    {
        foreach (var modifier in modifiers)
        {
            var baseData = modifier.PrimaryUpdate;

            // An update the character already has is not added again; the bonus is applied
            // instead. For example, a modifier of +5 raises a characteristic of 30 to 35.
            if (DoesCharacterContainPrimaryUpdateInstance(baseData, character))
            {
                ModifyCharacteristicFromAlternativeModifier(character, modifier);
                continue;
            }

            var update = GetUpdateByBaseData(baseData);

            AddUpdateToCharacter(update, character);
        }
    }

    private static void ModifyCharacteristicFromAlternativeModifier(
        ICharacterWithNamesAndReadableCharacteristics<ExtendedCharacterCharacteristic> character,
        IAlternativeCharacteristicModifier modifier)
    {
        // The characteristic is found by the modifier's type and changed in place; the modifier's
        // name plays no part here.
        var characteristic = character.GetCharacteristicByType(modifier.CharacteristicType);
        characteristic.Value += modifier.CharacteristicModifier;
    }
}
