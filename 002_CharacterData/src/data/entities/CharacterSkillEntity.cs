/*
 * Stores a character's rank in one skill, an optional speciality text and a minimum rank, with the
 * plan entries for that skill attached.
 */
using GenericServices;

namespace CharacterData.data.entities;
public class CharacterSkillEntity : EntityWithIdAndExternalId
{
    private CharacterSkillEntity() { }
    public long characterId { get; private set; }
    public long skillId { get; private set; }
    public int rank { get; private set; }
    public string speciality { get; private set; }
    public int minimumRank { get; private set; }
    public SkillEntity Skill { get; private set; }
    public CharacterEntity Character { get; private set; }
    /// <summary>
    /// Only Plans carries IncludeWhenSave; the Skill and Character references do not.
    /// </summary>
    [IncludeWhenSave] public IList<plan.SkillPlanEntity> Plans { get; private set; }
}
