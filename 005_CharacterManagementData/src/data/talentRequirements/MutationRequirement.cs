/*
 * Talent prerequisite on mutations. With no MutationId it is met when the character has at least
 * one mutation, and it renders as "Any Mutation".
 */
using System.ComponentModel;
using CharacterData.data.dto.talent;
using CharacterData.data.entities.talent;
using CharacterManagementData.data.dto.talent;
using GenericServices;

namespace CharacterManagementData.data.talentRequirements;

public sealed class MutationRequirement : RequirementBase, ILinkToEntity<TalentMutationRequirementEntity>,
    ITalentRequirement
{
    [ReadOnly(true)]
    public long? MutationId { get; private init; }

    public bool Check(ITalentRequirementsCheckContext requirementsCheckContext, string currentTalentSpeciality)
    {
        // A null MutationId means any mutation will do, so only a non-zero MutationsCount is
        // checked, not which mutations the character has.
        if (MutationId == null)
        {
            return requirementsCheckContext.RequirementsDataSource.Character.MutationsCount != 0;
        }

        throw new NotImplementedException();
    }

    public override string ToString()
    {
        if (MutationId == null)
        {
            return "Any Mutation";
        }

        throw new NotImplementedException();
    }
}
