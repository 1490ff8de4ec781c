/*
 * Planned skill rank, built on PlanEntityBase.
 */
using System.Text.Json.Serialization;

namespace CharacterData.data.entities.plan;

public class SkillPlanEntity : PlanEntityBase {
    private SkillPlanEntity() { }

    /// <summary>
    /// The owner's key and navigation are excluded from JSON, so only the plan's own values are
    /// serialized.
    /// </summary>
    [JsonIgnore]
    public long characterSkillId { get; private set; }

    public int rank { get; private set; }

    // -----------------------------
    // Relationships

    [JsonIgnore]
    public CharacterSkillEntity CharacterSkill { get; private set; }
}
