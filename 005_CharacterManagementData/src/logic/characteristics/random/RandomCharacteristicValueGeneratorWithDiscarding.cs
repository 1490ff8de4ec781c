/*
 * Rolls a characteristic and switches to a roll-three-keep-two scheme when the characteristic has
 * racial or modifier-stage modifiers. Without such modifiers it returns the Randomizer's standard
 * value. With them it draws three values from GetRandomCharacterisitcModifier, discards one, and
 * returns the sum of the two kept.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using System.Collections.Generic;
using System.Linq;

namespace CharacterManagementData.logic.characteristics.random
{
    public sealed class RandomCharacteristicValueGeneratorWithDiscarding : IRandomCharacteristicValueGenerator
    {
        private readonly IDiscardingModifiersSource _discardingModifiersSource;
        private readonly Randomizer _randomizer;

        public RandomCharacteristicValueGeneratorWithDiscarding(IDiscardingModifiersSource discardingModifiersSource, Randomizer? randomizer = null)
        {
            _discardingModifiersSource = discardingModifiersSource;
            _randomizer = randomizer ?? new Randomizer();
        }

        public int GetRoll(CharacteristicType characteristicType)
        {
            var discardModifiers = _discardingModifiersSource.GetModifiersForCharacteristic(characteristicType);
            // The modifiers only decide whether to discard and which end to drop; their values are
            // not added to the roll here.
            if (!discardModifiers.Any())
            {
                return _randomizer.GetStandardCharacteristicValue();
            }

            List<int> randomCharacteristicRolls = GetRandomCharacteristicRollWithDiscardingBonus(discardModifiers);

            int discardedSideBonus = GetDiscardedSideBonus(discardModifiers, randomCharacteristicRolls);
            // List.Remove drops only the first occurrence, so a duplicated value keeps one copy.
            // Example: rolls 3, 7, 7 with a positive modifier discard the 3 and return 14; with
            // only non-positive modifiers one 7 is discarded and the result is 10.
            randomCharacteristicRolls.Remove(discardedSideBonus);

            return randomCharacteristicRolls[0] + randomCharacteristicRolls[1];
        }

        private List<int> GetRandomCharacteristicRollWithDiscardingBonus(IEnumerable<CharacteristicModifierData> discardModifiers)
        {
            List<int> randomCharacteristicRolls = new();

            // There are exactly three draws, so after one removal indices 0 and 1 hold the two
            // kept values.
            for (int i = 0; i < 3; i++)
            {
                randomCharacteristicRolls.Add(_randomizer.GetRandomCharacterisitcModifier());
            }

            return randomCharacteristicRolls;
        }

        private int GetDiscardedSideBonus(IEnumerable<CharacteristicModifierData> discardModifiers, List<int> randomCharacteristicRolls)
        {
            // If any modifier is positive, the lowest roll is discarded; otherwise, including when
            // every value is zero, the highest roll is discarded.
            return discardModifiers.Any(data => data.Value > 0) ? randomCharacteristicRolls.Min() : randomCharacteristicRolls.Max();
        }
    }

}
