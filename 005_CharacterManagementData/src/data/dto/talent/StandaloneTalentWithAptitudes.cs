/*
 * Adds two nullable aptitude objects to a talent whose requirements the base class merges, so it
 * can serve both the requirement and aptitude interfaces. It also links to TalentEntity for
 * GenericServices. Unlike the id-based variant, it offers only the constructor that takes the
 * eight requirement collections.
 */
using System.ComponentModel;
using CharacterManagementData.data.talentRequirements;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.talent;
using CharacterData.data.entities.talent;
using GenericServices;

namespace CharacterManagementData.data.dto.talent;

public class StandaloneTalentWithAptitudes : StandaloneTalentWithRequirements,
    ITalentWithRequirementsAndAptitudes,
    ITalentWithAptitudes,
    ILinkToEntity<TalentEntity>
{
    /// <summary>
    /// Each collection goes unchanged to the base constructor, which concatenates them into
    /// Requirements in this parameter order.
    /// </summary>
    public StandaloneTalentWithAptitudes(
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
    /// Either aptitude may be null. The setters are private and the properties are flagged
    /// read-only.
    /// </summary>
    [ReadOnly(true)]
    public StandaloneAptitude? FirstAptitude { get; private set; }

    [ReadOnly(true)]
    public StandaloneAptitude? SecondAptitude { get; private set; }
}
