/*
 * Noble Born variant: all of NobleBornBuilder is kept except the modifiers, which use
 * GetCharacteristicModifier.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.homeworld.rt2
{
    internal class ObrivelNobleBornBuilder : NobleBornBuilder
    {

        /// <summary>
        /// +3 Fellowship and Perception and -3 Willpower, the same set the parent yields in
        /// label-less form.
        /// </summary>
        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            yield return GetCharacteristicModifier(CharacteristicType.Fellowship, true);
            yield return GetCharacteristicModifier(CharacteristicType.Perception, true);
            yield return GetCharacteristicModifier(CharacteristicType.Willpower, false);
        }
    }
}
