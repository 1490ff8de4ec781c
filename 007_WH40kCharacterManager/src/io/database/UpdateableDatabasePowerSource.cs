/*
 * Makes the base power source's visible-power refresh callable through IUpdateablePowerSource. A
 * holder can then update which powers are visible when the character's active power sets change.
 */
using CharacterData.data.dto.character.interfaces;
using GenericServices;
using WH40kCharacterManager.data.dto.power;

namespace WH40kCharacterManager.io.database;

public sealed class UpdateableDatabasePowerSource : PowerDatabaseSource, IUpdateablePowerSource
{
    public UpdateableDatabasePowerSource(
        IReadOnlyCrudServicesAsync databaseService,
        ICharacterWithAllActivePowerSets character)
        : base(databaseService, character)
    {
    }


    public void UpdateVisiblePowers(ICharacterWithAllActivePowerSets character)
        => base.UpdateVisiblePowers(character);
}
