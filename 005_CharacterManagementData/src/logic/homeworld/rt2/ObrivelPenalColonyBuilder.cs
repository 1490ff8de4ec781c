/*
 * Overrides the characteristic modifiers of dh2.ObrivelPenalColonyBuilder with +3 Toughness and
 * Perception and -3 Fellowship via GetCharacteristicModifier, and inherits the rest.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.homeworld.rt2
{
    internal class ObrivelPenalColonyBuilder : dh2.ObrivelPenalColonyBuilder
    {

        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            yield return GetCharacteristicModifier(CharacteristicType.Toughness, true);
            yield return GetCharacteristicModifier(CharacteristicType.Perception, true);
            // The only negative entry, -3 Fellowship.
            yield return GetCharacteristicModifier(CharacteristicType.Fellowship, false);
        }
    }
}
