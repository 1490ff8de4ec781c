/*
 * Creates a CharacteristicsPanel.
 */
namespace WH40kCharacterManager.gui.characteristic.factory;

public interface ICharacteristicsPanelFactory
{
    CharacteristicsPanel GetPanel();
}
