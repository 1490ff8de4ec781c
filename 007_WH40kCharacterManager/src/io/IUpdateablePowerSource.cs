/*
 * Power source that serves both character powers and standalone powers, and updates which powers
 * are visible from a character's active power sets.
 */
using CharacterData.data.dto.character.interfaces;
using CharacterManagementData.data.dto.power;
using CharacterManagementData.io.power;
using WH40kCharacterManager.data.dto.power;

namespace WH40kCharacterManager.io;

public interface IUpdateablePowerSource : ICharacterPowerSource<StandalonePower, ExtendedCharacterPower>,
    IPowerSource<StandalonePower>
{
    void UpdateVisiblePowers(ICharacterWithAllActivePowerSets character);
}
