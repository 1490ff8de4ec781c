/*
 * Exposes the characteristics generation storage from the context's character generator and picks
 * the label that describes how characteristics are generated.
 */
using WH40kCharacterManager.logic.characteristics.creation;
using WH40kCharacterManager.logic.creation;

namespace WH40kCharacterManager.viewModel.creation
{
    public sealed class GenerateCharacteristicsViewModel : CreationStageViewModel
    {
        public GenerateCharacteristicsViewModel(ICreationContext creationContext)
            : base(creationContext)
        {
        }

        public ICharacteristicsGenerationStorage CharacteristicsGenerationStorage =>
                CreationContext.CharacterGenerator.CharacteristicsGenerationStorage;

        /// <summary>
        /// True yields the random-characteristic label and false the external one; both come from
        /// the creation type's base data.
        /// </summary>
        public string GetGenerationDescription(bool isRandom)
        {
            return isRandom
                    ? CreationContext.CreationTypeBaseData.RandomCharacteristicLabel
                    : CreationContext.CreationTypeBaseData.ExternalCharacteristicLabel;
        }
    }
}
