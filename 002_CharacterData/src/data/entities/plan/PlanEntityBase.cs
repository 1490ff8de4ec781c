/*
 * Shared xp cost, priority and comment for every plan kind, on top of the id and external id base.
 */
using GenericServices;

namespace CharacterData.data.entities.plan;

public abstract class PlanEntityBase : EntityWithIdAndExternalId {
    protected PlanEntityBase() { }

    public int xp { get; private set; }

    public int priority { get; private set; }

    public string comment { get; private set; }
}
