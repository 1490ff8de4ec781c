/*
 * Holds one skill of a character: the skill id, current and minimum rank, an optional speciality
 * and the plans for it, with value equality. Equals and GetHashCode use the same five fields and
 * the plans in order, so equal instances hash alike. The read-only interface exposes the same plan
 * list without copying it.
 */
using CharacterManagementData.data.plans.skill;
using CharacterData.data.dto;
using CharacterData.data.dto.skill;
using CharacterData.data.entities;
using GenericServices;

namespace CharacterManagementData.data.dto.skill;

public sealed class CharacterSkill : DtoWithId, ICharacterSkill,
    IReadOnlyCharacterSkillWithPlans,
    ILinkToEntity<CharacterSkillEntity>,
    IEquatable<CharacterSkill>
{
    public CharacterSkill(long skillId)
    {
        SkillId = skillId;
        Plans = new List<SimpleSkillPlan>();
    }

    #region Законченные, проверенные свойства
    public long SkillId { get; }

    public int Rank { get; set; }

    /// <summary>
    /// Speciality can only be set at creation and takes part in equality, so instances with the
    /// same skill but different specialities never compare equal.
    /// </summary>
    public string? Speciality { get; init; }

    public int MinimumRank { get; set; }

    public List<SimpleSkillPlan> Plans { get; set; }
    #endregion

    IReadOnlyList<IReadOnlySkillPlan> IReadOnlyCharacterSkillWithPlans.Plans => Plans;

    #region IEquatable<CharacterSkill>

    public bool Equals(CharacterSkill? other)
        => other != null && (Id, SkillId, Rank, Speciality, MinimumRank)
                         == (other.Id, other.SkillId, other.Rank, other.Speciality, other.MinimumRank)
                         && Plans.SequenceEqual(other.Plans);

    #endregion

    public override bool Equals(object? obj) => ReferenceEquals(this, obj) || Equals(obj as CharacterSkill);

    public override int GetHashCode()
    {
        var hashCode = new HashCode();
        hashCode.Add(Id);
        hashCode.Add(SkillId);
        hashCode.Add(Rank);
        hashCode.Add(Speciality);
        hashCode.Add(MinimumRank);
        // Each plan is added in list order, in step with the order-sensitive plan comparison in
        // Equals.
        Plans.ForEach(p => hashCode.Add(p));
        return hashCode.ToHashCode();
    }
}
