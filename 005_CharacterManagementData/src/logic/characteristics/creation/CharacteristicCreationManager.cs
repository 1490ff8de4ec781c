/*
 * Produces the starting value of one characteristic during creation. The roll is held in
 * _rollValue and is either set directly or drawn by GenerateRandomValue from the injected
 * generator. GetValueWithKnownBonuses adds the configured base value and the matching modifiers
 * that the subclass gathers from creation step outputs. GenerateCharacteristic wraps that total
 * together with the characteristic. Subclasses decide which step outputs count as modifiers.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.characteristic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics.random;
using CharacterManagementData.logic.creation.step;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CharacterManagementData.logic.characteristics.creation
{
    public abstract class CharacteristicCreationManager
    {
        private readonly IRandomCharacteristicValueGenerator _randomValueGenerator;
        private readonly ICharacteristicValueGenerationConstants _generationConstants;
        private readonly StandaloneCharacteristicWithAptitudes _standaloneCharacteristic;
        /// <summary>
        /// Backing field for RollValue; the constructor sets it to MinimumRollValue, so it starts
        /// at the lowest legal roll.
        /// </summary>
        private int _rollValue;

        protected ICreationStepsStorage CreationStepsStorage { get; }
        public string CharacteristicName => _standaloneCharacteristic.Name;

        public int MinimumRollValue => _generationConstants.MinimumRollValue;

        /// <summary>
        /// Both accessors enforce a value of at least MinimumRollValue, which is re-read from the
        /// constants on every access. The setter rejects lower values with ArgumentException. The
        /// getter throws InvalidOperationException if the stored value is below the current
        /// minimum.
        /// </summary>
        public int RollValue
        {
            get
            {
                if (_rollValue < MinimumRollValue)
                {
                    throw new InvalidOperationException($"Roll value for {CharacteristicName} hasn't been properly generated (current value: {_rollValue})");
                }
                return _rollValue;
            }
            set
            {
                if (value < MinimumRollValue)
                {
                    throw new ArgumentException($"Roll value for {CharacteristicName} can't be lower than {MinimumRollValue} (attempted value: {value})", nameof(value));
                }
                _rollValue = value;
            }
        }

        public CharacteristicCreationManager(IRandomCharacteristicValueGenerator randomValueGenerator, ICharacteristicValueGenerationConstants generationConstants,
            ICreationStepsStorage creationStepsStorage, StandaloneCharacteristicWithAptitudes standaloneCharacteristic)
        {
            // These fields must be assigned before RollValue is set on the last line, because its
            // setter reads MinimumRollValue through _generationConstants.
            _randomValueGenerator = randomValueGenerator;
            _generationConstants = generationConstants;
            CreationStepsStorage = creationStepsStorage;
            _standaloneCharacteristic = standaloneCharacteristic;
            RollValue = MinimumRollValue;
        }

        public int GetValueWithKnownBonuses()
        {
            // Modifiers of other types are ignored. Example: a roll of 12, BaseValue 20, and
            // modifiers of +5 and -10 for this type give 12 + 20 + 5 - 10 = 27.
            int baseValue = RollValue + _generationConstants.BaseValue;
            int modifierValue = GetCharacteristicModifiers()
                .Where(data => data.Type == _standaloneCharacteristic.Type)
                .Sum(modifierData => modifierData.Value);
            return baseValue + modifierValue;
        }

        public void GenerateRandomValue()
        {
            // The value goes through the validating setter, so a generator result below
            // MinimumRollValue throws ArgumentException instead of being stored.
            RollValue = _randomValueGenerator.GetRoll(_standaloneCharacteristic.Type);
        }

        public ExtendedCharacterCharacteristic GenerateCharacteristic()
        {
            return new ExtendedCharacterCharacteristic(_standaloneCharacteristic, GetValueWithKnownBonuses());
        }

        /// <summary>
        /// Returns every candidate modifier; GetValueWithKnownBonuses then filters them by this
        /// characteristic's Type.
        /// </summary>
        protected abstract IEnumerable<CharacteristicModifierData> GetCharacteristicModifiers();
    }
}
