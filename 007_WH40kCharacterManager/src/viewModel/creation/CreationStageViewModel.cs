/*
 * Base for creation-stage view models: it holds the shared creation context for subclasses and
 * forwards requests to advance to the next stage straight to it.
 */
using WH40kCharacterManager.logic.creation;

namespace WH40kCharacterManager.viewModel.creation
{
    public abstract class CreationStageViewModel
    {
        protected CreationStageViewModel(ICreationContext creationContext)
        {
            CreationContext = creationContext;
        }

        protected ICreationContext CreationContext { get; }

        public void HandleNextCreationStage()
        {
            CreationContext.HandleNextCreationStage();
        }
    }
}
