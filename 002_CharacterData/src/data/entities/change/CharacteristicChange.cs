/*
 * Characteristic delta between two snapshots. It adds the change in update count to the value
 * change inherited from ElementChange.
 */
using CharacterData.data.dto.characteristic;

namespace CharacterData.data.entities.change;

public class CharacteristicChange : ElementChange {
    public CharacteristicChange() { }

    public CharacteristicChange(IReadOnlyCharacterCharacteristic oldCharacteristic, IReadOnlyCharacterCharacteristic newCharacteristic) {
        // Deltas are new minus old, and a zero becomes null. For example, old Value 30 and new 35,
        // both with 2 updates, gives ValueChange 5 and HowManyUpdatesChange null.
        int? valueChange = newCharacteristic.Value - oldCharacteristic.Value;
        int? updateChange = newCharacteristic.HowManyUpdates - oldCharacteristic.HowManyUpdates;

        Id = oldCharacteristic.CharacteristicId;
        ValueChange = valueChange == 0 ? null : valueChange;
        HowManyUpdatesChange = updateChange == 0 ? null : updateChange;
    }

    public int? HowManyUpdatesChange { get; set; }
}
