/*
 * Adds aptitude ids to a talent whose requirements are merged by the base class, and links it to
 * TalentEntity for GenericServices. One constructor takes the eight requirement collections; the
 * other, used by System.Text.Json, supplies empty ones. Requirements is ignored by JSON, so a
 * deserialized instance never gains any requirements.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;
using CharacterManagementData.data.talentRequirements;
using CharacterData.data.dto.talent;
using CharacterData.data.entities.talent;
using GenericServices;

namespace CharacterManagementData.data.dto.talent;

public class StandaloneTalentWithAptitudeIds : StandaloneTalentWithRequirements, ILinkToEntity<TalentEntity>
{
    /// <summary>
    /// Each collection goes unchanged to the base constructor, which concatenates all eight into
    /// one Requirements list in this parameter order.
    /// </summary>
    public StandaloneTalentWithAptitudeIds(
        IReadOnlyCollection<CharacteristicRequirement> characteristicRequirements,
        IReadOnlyCollection<CorruptionRequirement> corruptionRequirements,
        IReadOnlyCollection<InsanityRequirement> insanityRequirements,
        IReadOnlyCollection<TalentRequirement> talentRequirementsAsChild,
        IReadOnlyCollection<RatingRequirement> ratingRequirements,
        IReadOnlyCollection<MutationRequirement> mutationRequirements,
        IReadOnlyCollection<SkillRequirement> skillRequirements,
        IReadOnlyCollection<PowerRequirement> powerRequirements)
        : base(
            characteristicRequirements,
            corruptionRequirements,
            insanityRequirements,
            talentRequirementsAsChild,
            ratingRequirements,
            mutationRequirements,
            skillRequirements,
            powerRequirements)
    {
    }

    /// <summary>
    /// JsonConstructor makes System.Text.Json build through this parameterless path. Every
    /// requirement group is an empty array, so Requirements is empty and CheckRequirements returns
    /// true.
    /// </summary>
    [JsonConstructor]
    public StandaloneTalentWithAptitudeIds()
        : base(
            Array.Empty<CharacteristicRequirement>(),
            Array.Empty<CorruptionRequirement>(),
            Array.Empty<InsanityRequirement>(),
            Array.Empty<TalentRequirement>(),
            Array.Empty<RatingRequirement>(),
            Array.Empty<MutationRequirement>(),
            Array.Empty<SkillRequirement>(),
            Array.Empty<PowerRequirement>())
    {
    }

    /// <summary>
    /// The ids are nullable, so a talent may lack either aptitude. The private setter keeps them
    /// unassignable from outside the class.
    /// </summary>
    [ReadOnly(true)]
    public long? FirstAptitudeId { get; private set; }

    [ReadOnly(true)]
    public long? SecondAptitudeId { get; private set; }
}
