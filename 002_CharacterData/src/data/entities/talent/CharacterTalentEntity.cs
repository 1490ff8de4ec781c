/*
 * Stores how many times a character holds one talent, an optional speciality and a minimum count,
 * with the plan entries for that talent.
 */
using GenericServices;

namespace CharacterData.data.entities.talent;
public class CharacterTalentEntity : EntityWithIdAndExternalId
{
    private CharacterTalentEntity() { }

    public long characterId { get; private set; }
    public long talentId { get; private set; }
    public int howMany { get; private set; }
    public string speciality { get; private set; }
    public int minimumHowMany { get; private set; }
    public TalentEntity Talent { get; private set; }
    public CharacterEntity Character { get; private set; }
    /// <summary>
    /// Among the references here only Plans carries IncludeWhenSave.
    /// </summary>
    [IncludeWhenSave] public IList<plan.TalentPlanEntity> Plans { get; private set; }
}
