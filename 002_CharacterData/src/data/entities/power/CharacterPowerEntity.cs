/*
 * Link row for a power a character owns, holding its current count, a minimum count and its
 * upgrade plans, with navigations to the power and the character.
 */
using CharacterData.data.entities.plan;
using GenericServices;
using System.Collections.Generic;

namespace CharacterData.data.entities.power;

public class CharacterPowerEntity : EntityWithIdAndExternalId {
    private CharacterPowerEntity() { }

    public long characterId { get; private set; }

    public long powerId { get; private set; }

    public int howMany { get; private set; }

    public int minimumHowMany { get; private set; }

    //----------------------------------
    // Relationships

    public PowerEntity Power { get; private set; }

    public CharacterEntity Character { get; private set; }

    /// <summary>
    /// Plans is the only relationship here tagged IncludeWhenSave.
    /// </summary>
    [IncludeWhenSave]
    public IList<PowerPlanEntity> Plans { get; private set; }
}
