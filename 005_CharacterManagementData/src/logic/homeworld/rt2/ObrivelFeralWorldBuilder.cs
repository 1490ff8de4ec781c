/*
 * Overrides the characteristic modifiers of dh2.ObrivelFeralWorldBuilder with +3 Strength and
 * Toughness and -3 Intelligence, using GetCharacteristicModifier; all other step data is
 * inherited.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.homeworld.rt2
{
    internal class ObrivelFeralWorldBuilder : dh2.ObrivelFeralWorldBuilder
    {

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            yield return GetCharacteristicModifier(CharacteristicType.Strength, true);
            yield return GetCharacteristicModifier(CharacteristicType.Toughness, true);
            // isPositive false makes this entry -3.
            yield return GetCharacteristicModifier(CharacteristicType.Intelligence, false);
        }
    }
}
