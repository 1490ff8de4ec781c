/*
 * Merges eight kinds of talent requirement into one read-only list and checks them against a
 * context. Derived classes pass the collections in through the protected constructor. The merged
 * list keeps a fixed order: characteristic, corruption, insanity, talent, rating, mutation, skill,
 * then power. CheckRequirements delegates to the extension method, which groups that list by
 * Choice.
 */
using System.Collections.ObjectModel;
using System.Text.Json.Serialization;
using CharacterManagementData.data.talentRequirements;
using CharacterData.data.dto.talent;

namespace CharacterManagementData.data.dto.talent;

public class StandaloneTalentWithRequirements : StandaloneTalent, ITalentWithRequirements
{
    protected StandaloneTalentWithRequirements(
        IReadOnlyCollection<CharacteristicRequirement> characteristicRequirements,
        IReadOnlyCollection<CorruptionRequirement> corruptionRequirements,
        IReadOnlyCollection<InsanityRequirement> insanityRequirements,
        IReadOnlyCollection<TalentRequirement> talentRequirementsAsChild,
        IReadOnlyCollection<RatingRequirement> ratingRequirements,
        IReadOnlyCollection<MutationRequirement> mutationRequirements,
        IReadOnlyCollection<SkillRequirement> skillRequirements,
        IReadOnlyCollection<PowerRequirement> powerRequirements)
    {
        // The AddRange order sets the order inside each Choice group. GetRequirementsText joins
        // each group in this order.
        var requirements = new List<ITalentRequirement>();
        requirements.AddRange(characteristicRequirements);
        requirements.AddRange(corruptionRequirements);
        requirements.AddRange(insanityRequirements);
        requirements.AddRange(talentRequirementsAsChild);
        requirements.AddRange(ratingRequirements);
        requirements.AddRange(mutationRequirements);
        requirements.AddRange(skillRequirements);
        requirements.AddRange(powerRequirements);
        // A ReadOnlyCollection wrapper stops callers from casting Requirements back to List and
        // changing it. Because the list is built only here, it is fixed for the object's lifetime.
        Requirements = new ReadOnlyCollection<ITalentRequirement>(requirements);
    }

    /// <summary>
    /// JsonIgnore leaves requirements out of JSON, so they exist only when passed to the
    /// constructor.
    /// </summary>
    [JsonIgnore]
    public IReadOnlyList<ITalentRequirement> Requirements { get; }

    /// <summary>
    /// Delegates to the extension method with a null speciality.
    /// </summary>
    public bool CheckRequirements(ITalentRequirementsCheckContext requirementsCheckContext)
        => this.CheckRequirements(requirementsCheckContext, null);
}
