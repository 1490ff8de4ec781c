/*
 * Holds one talent of a character: the talent id, current and minimum counts, an optional
 * speciality and the plans for it. Equals compares those five fields and the plans in list order.
 * The read-only interface returns the same plan list without copying it.
 */
using System.Text.Json.Serialization;
using CharacterManagementData.data.plans.talent;
using CharacterData.data.dto;
using CharacterData.data.dto.talent;
using CharacterData.data.entities.talent;
using GenericServices;

namespace CharacterManagementData.data.dto.talent;

public sealed class CharacterTalent : DtoWithId, ICharacterTalent, IReadOnlyCharacterTalentWithPlans, ILinkToEntity<CharacterTalentEntity>, IEquatable<CharacterTalent>
{
    public CharacterTalent(long talentId)
    {
        TalentId = talentId;
        Plans = new List<SimpleTalentPlan>();
    }

    #region Законченные, проверенные свойства
    public long TalentId { get; }

    public int MinimumHowMany { get; set; }

    public int HowMany { get; set; }

    /// <summary>
    /// Derived from HowMany: 0 gives false, 1 or more gives true, and a negative count also gives
    /// false. JsonIgnore keeps it out of serialized JSON, since it is computed on every read.
    /// </summary>
    [JsonIgnore]
    public bool IsBought => HowMany > 0;

    public string? Speciality { get; init; }

    public List<SimpleTalentPlan> Plans { get; set; }
    #endregion

    IReadOnlyList<IReadOnlyTalentPlan> IReadOnlyCharacterTalentWithPlans.Plans => Plans;

    #region IEquatable<CharacterTalent>

    /// <summary>
    /// Tuple equality compares field by field; Speciality uses ordinal string ==, and two null
    /// specialities match.
    /// </summary>
    public bool Equals(CharacterTalent? other) =>
        other != null
        && (Id, TalentId, MinimumHowMany, HowMany, Speciality) == (other.Id, other.TalentId, other.MinimumHowMany, other.HowMany, other.Speciality)
        && Plans.SequenceEqual(other.Plans);

    #endregion

    public override bool Equals(object? obj) => ReferenceEquals(this, obj) || Equals(obj as CharacterTalent);
}
