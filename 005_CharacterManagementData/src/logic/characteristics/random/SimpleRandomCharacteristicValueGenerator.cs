/*
 * Rerolls the Randomizer's standard characteristic value until it reaches the given minimum,
 * ignoring the characteristic type.
 */
using CharacterData.data.enums;

namespace CharacterManagementData.logic.characteristics.random
{
    public sealed class SimpleRandomCharacteristicValueGenerator : IRandomCharacteristicValueGenerator
    {
        private readonly Randomizer _randomizer;
        private readonly int _minimumRollValue;

        public SimpleRandomCharacteristicValueGenerator(int minimumRollValue, Randomizer? randomizer = null)
        {
            _randomizer = randomizer ?? new Randomizer();
            _minimumRollValue = minimumRollValue;
        }

        public int GetRoll(CharacteristicType characteristicType)
        {
            int roll;
            // _minimumRollValue must be reachable by GetStandardCharacteristicValue, because the
            // loop ends only on a roll at or above it.
            do
            {
                roll = _randomizer.GetStandardCharacteristicValue();
            }
            while (roll < _minimumRollValue);
            return roll;
        }
    }

}
