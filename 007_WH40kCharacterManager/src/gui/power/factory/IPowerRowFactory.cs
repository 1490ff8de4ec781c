/*
 * Builds a row control for one StandalonePower.
 */
using System.Windows.Forms;
using CharacterManagementData.data.dto.power;

namespace WH40kCharacterManager.gui.power.factory;

public interface IPowerRowFactory
{
    UserControl GetPowerRow(StandalonePower power);
}
