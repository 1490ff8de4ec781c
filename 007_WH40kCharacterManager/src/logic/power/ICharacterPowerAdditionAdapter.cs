/*
 * Adapter with one method that takes an extended character power to add.
 */
using WH40kCharacterManager.data.dto.power;

namespace WH40kCharacterManager.logic.power;

public interface ICharacterPowerAdditionAdapter
{
    void AddPower(ExtendedCharacterPower power);
}
