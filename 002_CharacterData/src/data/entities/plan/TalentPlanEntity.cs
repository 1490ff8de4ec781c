/*
 * Planned talent upgrade. It takes its xp, priority and comment from PlanEntityBase and adds an
 * update number.
 */
using CharacterData.data.entities.talent;
using System.Text.Json.Serialization;

namespace CharacterData.data.entities.plan;

public class TalentPlanEntity : PlanEntityBase {
    private TalentPlanEntity() { }

    /// <summary>
    /// The foreign key and navigation stay out of JSON, so a serialized plan does not carry its
    /// owner.
    /// </summary>
    [JsonIgnore]
    public long characterTalentId { get; private set; }

    public int updateNumber { get; private set; }

    // -----------------------------
    // Relationships

    [JsonIgnore]
    public CharacterTalentEntity CharacterTalent { get; private set; }
}
