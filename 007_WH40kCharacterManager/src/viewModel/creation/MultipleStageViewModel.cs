/*
 * Stores the options chosen for a standard creation stage in the context's creation steps storage,
 * keyed by the stage the caller passes.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.creation;

using WH40kCharacterManager.logic.creation;

namespace WH40kCharacterManager.viewModel.creation
{
    public sealed class MultipleStageViewModel : CreationStageViewModel
    {
        public MultipleStageViewModel(ICreationContext creationContext)
            : base(creationContext)
        {
        }

        /// <summary>
        /// The output is stored under whatever creationStage is passed, whatever the parameter name
        /// suggests.
        /// </summary>
        public void SetOutputForChosenStageOptions(ChosenCreationStageOutput drawbacksOutput,
                                                   CreationStage creationStage)
        {
            CreationContext.CreationStepsStorage.SetStandardCreationStageOutput(drawbacksOutput, creationStage);
        }
    }
}
