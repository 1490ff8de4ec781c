/*
 * Child of Dynasty variant that inherits all of ChildOfDynastyBuilder and only switches its
 * modifiers to the GetCharacteristicModifier form.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.homeworld.rt2
{
    internal class ObrivelChildOfDynastyBuilder : ChildOfDynastyBuilder
    {

        /// <summary>
        /// +3 Fellowship and Intelligence, -3 Toughness, as in the parent.
        /// </summary>
        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            yield return GetCharacteristicModifier(CharacteristicType.Fellowship, true);
            yield return GetCharacteristicModifier(CharacteristicType.Intelligence, true);
            yield return GetCharacteristicModifier(CharacteristicType.Toughness, false);
        }

    }
}
