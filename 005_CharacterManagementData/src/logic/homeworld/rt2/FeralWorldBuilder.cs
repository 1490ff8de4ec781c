/*
 * Reuses dh2.FeralWorldBuilder for the Feral World step and replaces only its characteristic
 * modifiers: +3 Strength and Toughness and -3 Intelligence, built with the label-less helper.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.homeworld.rt2
{
    internal class FeralWorldBuilder : dh2.FeralWorldBuilder
    {

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Strength, true);
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Toughness, true);
            // false gives the -3 entry.
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Intelligence, false);
        }
    }
}
