/*
 * Returns the tab content setup configuration for the given character section.
 */
using WH40kCharacterManager.logic.character.setup;

namespace WH40kCharacterManager.gui.factory;

public interface IMainPanelFactoriesManager
{
    TabContentSetupConfig GetTabContentSetupConfig(CharacterSection section);
}
