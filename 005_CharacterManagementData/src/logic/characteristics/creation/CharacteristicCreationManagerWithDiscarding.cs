/*
 * Pairs the base creation manager with the discarding roll generator, and both read the same
 * creation steps storage. Known bonuses come from three stages, while the generator's discard
 * decision reads only the racial and modifier stages through DiscardingModifiersSource.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.characteristic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics.random;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.characteristics.creation
{
    public sealed class CharacteristicCreationManagerWithDiscarding : CharacteristicCreationManager
    {
        public CharacteristicCreationManagerWithDiscarding(ICharacteristicValueGenerationConstants generationConfig, ICreationStepsStorage creationStepsStorage,
            StandaloneCharacteristicWithAptitudes standaloneCharacteristic, Randomizer? randomizer = null) :
            base(new RandomCharacteristicValueGeneratorWithDiscarding(new DiscardingModifiersSource(creationStepsStorage), randomizer),
                generationConfig, creationStepsStorage, standaloneCharacteristic)
        {
        }

        protected override IEnumerable<CharacteristicModifierData> GetCharacteristicModifiers()
        {
            // Combines modifiers from RACIAL_SKILLS and MODIFIERS with those from DIVINATIONS;
            // stages not named here add nothing to the value.
            return CreationStepsStorage.GetStandardCreationStageOutput(CreationStage.RACIAL_SKILLS, CreationStage.MODIFIERS).CharacteristicModifiers
                .Concat(CreationStepsStorage.GetStandardCreationStageOutput(CreationStage.DIVINATIONS).CharacteristicModifiers);
        }
    }

}
