/*
 * Tab panel state that supplies the setup config; a new character setup or a reset returns the
 * next state to keep.
 */
using WH40kCharacterManager.logic.character.setup;

namespace WH40kCharacterManager.viewModel.main.state;

public interface IMainTabPanelViewModelState
{
    CharacterSetupConfig GetCharacterSetupConfig();
    IMainTabPanelViewModelState HandleNewCharacterSetup(NewCharacterSetupPayload newCharacterSetupPayload);
    IMainTabPanelViewModelState HandleCharacterReset();
}
