/*
 * Stores one character's score in one characteristic together with update counters, a minimum
 * value and an elite bonus, plus the plan entries attached to that score.
 */
using GenericServices;

namespace CharacterData.data.entities;
public class CharacterCharacteristicEntity : EntityWithIdAndExternalId
{
    private CharacterCharacteristicEntity() { }
    public long characterId { get; private set; }
    public long characteristicId { get; private set; }
    public int value { get; private set; }
    public int howManyUpdates { get; private set; }
    public int minimumValue { get; private set; }
    public int eliteBonus { get; private set; }
    public CharacteristicEntity Characteristic { get; private set; }
    public CharacterEntity Character { get; private set; }
    /// <summary>
    /// Plans carries the IncludeWhenSave attribute, which the two single references above do not.
    /// </summary>
    [IncludeWhenSave] public IList<plan.CharacteristicPlanEntity> Plans { get; private set; }
}
