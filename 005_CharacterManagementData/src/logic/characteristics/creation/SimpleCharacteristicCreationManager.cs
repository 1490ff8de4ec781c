/*
 * Connects the base creation manager to the simple rerolling generator, using the config's
 * MinimumRollValue as its floor. Every standard creation stage output contributes its
 * characteristic modifiers to the known bonuses.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.characteristic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics.random;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;
using System.Linq;

namespace CharacterManagementData.logic.characteristics.creation
{
    public sealed class SimpleCharacteristicCreationManager : CharacteristicCreationManager
    {
        public SimpleCharacteristicCreationManager(ICharacteristicValueGenerationConstants generationConfig, ICreationStepsStorage creationStepsStorage, StandaloneCharacteristicWithAptitudes standaloneCharacteristic, Randomizer? randomizer = null)
            : base(new SimpleRandomCharacteristicValueGenerator(generationConfig.MinimumRollValue, randomizer), generationConfig, creationStepsStorage, standaloneCharacteristic)
        {
        }

        protected override IEnumerable<CharacteristicModifierData> GetCharacteristicModifiers()
        {
            // Flattens all stage outputs into one sequence; GetValueWithKnownBonuses then keeps
            // only those matching this characteristic's type.
            return CreationStepsStorage.GetAllStandardCreationStageOutputs().SelectMany(o => o.CharacteristicModifiers);
        }
    }


}
