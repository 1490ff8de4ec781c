/*
 * Planned characteristic upgrade. It takes its xp, priority and comment from PlanEntityBase and
 * adds an update number.
 */
using System.Text.Json.Serialization;

namespace CharacterData.data.entities.plan;

public class CharacteristicPlanEntity : PlanEntityBase {
    private CharacteristicPlanEntity() { }

    /// <summary>
    /// The foreign key and navigation stay out of JSON, so a serialized plan does not carry its
    /// owner.
    /// </summary>
    [JsonIgnore]
    public long characterCharacteristicId { get; private set; }

    public int updateNumber { get; private set; }

    // -----------------------------
    // Relationships

    [JsonIgnore]
    public CharacterCharacteristicEntity CharacterCharacteristic { get; private set; }
}
