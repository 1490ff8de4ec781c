/*
 * Battlefleet variant that keeps everything from BattlefleetBuilder but builds its characteristic
 * modifiers with GetCharacteristicModifier instead of the label-less helper.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.homeworld.rt2
{
    internal class ObrivelBattlefleetBuilder : BattlefleetBuilder
    {

        /// <summary>
        /// Same types and signs as the parent: +3 Willpower and Fellowship, -3 Toughness.
        /// </summary>
        protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
        {
            yield return GetCharacteristicModifier(CharacteristicType.Willpower, true);
            yield return GetCharacteristicModifier(CharacteristicType.Fellowship, true);
            yield return GetCharacteristicModifier(CharacteristicType.Toughness, false);
        }
    }
}
