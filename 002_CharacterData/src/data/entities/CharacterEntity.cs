/*
 * Acts as the root record for a character: scalar progress values such as experience, wounds and
 * fate, an optional owning user, and the per-character child lists. Each child entity type shown
 * here points back through its characterId and Character members. The constructor and every setter
 * are private, so code outside the class cannot construct it or set its values directly.
 */
using GenericServices;

namespace CharacterData.data.entities;
public class CharacterEntity : EntityWithIdAndExternalId
{
    private CharacterEntity()
    {
    }

    /// <summary>
    /// Nullable, so a character can exist without an owning user; User is the matching reference.
    /// </summary>
    public long? userId { get; private set; }
    public string name { get; private set; }
    public string creationType { get; private set; }
    public string talentSet { get; private set; }
    public int xpSpent { get; private set; }
    public int xpToSpend { get; private set; }
    public int wounds { get; private set; }
    public int fate { get; private set; }
    public int corruption { get; private set; }
    public int insanity { get; private set; }
    public bool active { get; private set; }
    public int xpThresholds { get; private set; }
    public string notes { get; private set; }
    /// <summary>
    /// Nullable, so null means no backup value is stored, which is distinct from zero.
    /// </summary>
    public int? backupXp { get; private set; }
    public UserEntity User { get; private set; }
    [IncludeWhenSave] public IList<CharacterAptitudeEntity> Aptitudes { get; private set; }
    [IncludeWhenSave] public IList<CreationStepEntity> CreationSteps { get; private set; }
    [IncludeWhenSave] public IList<CharacterCharacteristicEntity> Characteristics { get; private set; }
    [IncludeWhenSave] public IList<CharacterSkillEntity> Skills { get; private set; }
    [IncludeWhenSave] public IList<talent.CharacterTalentEntity> Talents { get; private set; }
    [IncludeWhenSave] public IList<CharacterTraitEntity> Traits { get; private set; }
    [IncludeWhenSave] public IList<EliteAdvanceEntity> EliteAdvances { get; private set; }
    [IncludeWhenSave] public IList<power.CharacterPowerEntity> Powers { get; private set; }
    [IncludeWhenSave] public IList<mutation.CharacterMutationEntity> Mutations { get; private set; }
    [IncludeWhenSave] public IList<CharacterMalignancyEntity> Malignancies { get; private set; }
    [IncludeWhenSave] public IList<CharacterDisorderEntity> Disorders { get; private set; }
    /// <summary>
    /// Changes is the only child list here without the IncludeWhenSave attribute.
    /// </summary>
    public IList<change.CharacterChangeEntity> Changes { get; private set; }
}
