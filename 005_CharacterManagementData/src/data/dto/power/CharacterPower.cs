/*
 * Holds one power of a character: the power id, current and minimum counts, and the plans for it,
 * with value equality. Equals compares Id, PowerId, both counts and the plans in list order.
 * GetHashCode folds in the same fields and each plan in the same order, so equal instances hash
 * alike.
 */
using CharacterManagementData.data.plans.power;
using CharacterData.data.dto;
using CharacterData.data.dto.power;
using CharacterData.data.entities.power;
using GenericServices;

namespace CharacterManagementData.data.dto.power;

public sealed class CharacterPower : DtoWithId, ICharacterPower, IReadOnlyCharacterPowerWithPlans, ILinkToEntity<CharacterPowerEntity>, IEquatable<CharacterPower>
{
    public CharacterPower(long powerId)
    {
        PowerId = powerId;
        // Plans starts as an empty list, so Equals and GetHashCode can enumerate it straight away.
        Plans = new List<SimplePowerPlan>();
    }

    #region Законченные, проверенные свойства

    public long PowerId { get; }

    public int HowMany { get; set; }

    public int MinimumHowMany { get; set; }

    public List<SimplePowerPlan> Plans { get; set; }

    #endregion

    /// <summary>
    /// Returns the same list instance rather than a copy, so plans added through Plans show up in
    /// this view.
    /// </summary>
    IReadOnlyList<IReadOnlyPowerPlan> IReadOnlyCharacterPowerWithPlans.Plans => Plans;

    #region IEquatable<CharacterPower>

    public bool Equals(CharacterPower? other) =>
        other != null
        && Id.Equals(other.Id)
        && PowerId.Equals(other.PowerId)
        && HowMany.Equals(other.HowMany)
        && MinimumHowMany.Equals(other.MinimumHowMany)
        && Plans.SequenceEqual(other.Plans);

    #endregion

    /// <summary>
    /// A reference match returns true at once; an object of another type becomes null under the
    /// cast and yields false.
    /// </summary>
    public override bool Equals(object? obj) => ReferenceEquals(this, obj) || Equals(obj as CharacterPower);

    public override int GetHashCode()
    {
        var hashCode = new HashCode();
        hashCode.Add(Id);
        hashCode.Add(PowerId);
        hashCode.Add(HowMany);
        hashCode.Add(MinimumHowMany);
        // Plans are added in list order, so the hash follows the same order-sensitive rule as
        // SequenceEqual in Equals.
        Plans.ForEach(p => hashCode.Add(p));
        return hashCode.ToHashCode();
    }
}
