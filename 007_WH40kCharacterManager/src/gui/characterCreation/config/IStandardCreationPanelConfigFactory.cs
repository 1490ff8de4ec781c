/*
 * Maps a character creation stage to its standard creation panel configuration.
 */
using CharacterData.data.enums;

namespace WH40kCharacterManager.gui.characterCreation.config;

public interface IStandardCreationPanelConfigFactory
{
    StandardCreationPanelConfig GetPanelConfig(CreationStage stage);
}
