/*
 * Reuses dh2.PenalColonyBuilder for the Penal Colony step and replaces only its characteristic
 * modifiers with +3 Toughness and Perception and -3 Fellowship in the label-less form.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.homeworld.rt2
{
    internal class PenalColonyBuilder : dh2.PenalColonyBuilder
    {

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Toughness, true);
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Perception, true);
            // false yields the -3 entry.
            yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Fellowship, false);
        }
    }
}
