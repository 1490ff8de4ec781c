/*
 * Planned power upgrade. It takes its xp, priority and comment from PlanEntityBase and adds an
 * update number.
 */
using CharacterData.data.entities.power;
using System.Text.Json.Serialization;

namespace CharacterData.data.entities.plan;

public class PowerPlanEntity : PlanEntityBase {
    private PowerPlanEntity() { }

    /// <summary>
    /// The foreign key and navigation stay out of JSON, so a serialized plan does not carry its
    /// owner.
    /// </summary>
    [JsonIgnore]
    public long characterPowerId { get; private set; }

    public int updateNumber { get; private set; }

    // -----------------------------------
    // Relationships

    [JsonIgnore]
    public CharacterPowerEntity CharacterPower { get; private set; }
}
