/*
 * Adapts the shared standalone power into a type that can check requirements. The constructor
 * merges seven requirement collections into one read-only list.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;
using CharacterData.data.dto.power;
using CharacterData.data.entities.power;
using CharacterManagementData.data.powerRequirements;
using GenericServices;

namespace CharacterManagementData.data.dto.power;

public class StandalonePower : CharacterData.data.dto.power.StandalonePower, ILinkToEntity<PowerEntity>,
    IPowerWithRequirements, IPowerFullInfo, IPower
{
    protected StandalonePower(IReadOnlyCollection<PowerSet> sets,
        IReadOnlyCollection<CharacteristicRequirement> characteristicRequirements,
        IReadOnlyCollection<CorruptionRequirement> corruptionRequirements,
        IReadOnlyCollection<InsanityRequirement> insanityRequirements,
        IReadOnlyCollection<PowerRequirement> powerRequirementsAsChild,
        IReadOnlyCollection<RatingRequirement> ratingRequirements,
        IReadOnlyCollection<SkillRequirement> skillRequirements,
        IReadOnlyCollection<TalentRequirement> talentRequirements) : base(sets)
    {
        // The merged order is fixed by these calls, and GetRequirementsText keeps it within each
        // Choice group.
        var list = new List<IPowerRequirement>();
        list.AddRange(characteristicRequirements);
        list.AddRange(corruptionRequirements);
        list.AddRange(insanityRequirements);
        list.AddRange(powerRequirementsAsChild);
        list.AddRange(ratingRequirements);
        list.AddRange(skillRequirements);
        list.AddRange(talentRequirements);
        // AsReadOnly returns a wrapper, so callers cannot add to or remove from the list.
        Requirements = list.AsReadOnly();
    }

    /// <summary>
    /// The merged list is kept out of JSON output.
    /// </summary>
    [JsonIgnore]
    public IReadOnlyList<IPowerRequirement> Requirements { get; }

    /// <summary>
    /// The interface's SetNames is met by passing through to the base class's set names.
    /// </summary>
    IReadOnlyCollection<string> IPowerWithRequirements.SetNames => base.SetNames;
}
