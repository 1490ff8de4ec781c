/*
 * Talent requirement that the character already has a given trait, found by TraitId; TraitName is
 * used only for display.
 */
using CharacterData.data.entities.talent;
using GenericServices;
using CharacterManagementData.data.dto.talent;

namespace CharacterManagementData.data.talentRequirements;

public sealed class TraitRequirement : RequirementBase, ILinkToEntity<TalentTraitRequirementEntity>,
    ITalentRequirement
{
    public string TraitName { get; private init; }
    public long TraitId { get; private init; }

    public bool Check(ITalentRequirementsCheckContext requirementsCheckContext, string? currentTalentSpeciality)
    {
        // Only the trait's presence matters; the check context's other data and the talent
        // speciality play no part.
        return requirementsCheckContext.RequirementsDataSource.Character.GetTraitById(TraitId) != null;
    }

    public override string ToString()
    {
        return TraitName;
    }
}
