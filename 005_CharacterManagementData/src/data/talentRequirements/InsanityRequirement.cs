/*
 * Talent prerequisite met when the character's Insanity is at least Value: Value 20 passes at 20
 * or more and fails at 19. ToString renders it as "20 Insanity".
 */
using System.ComponentModel;
using CharacterData.data.dto.talent;
using CharacterData.data.entities.talent;
using CharacterManagementData.data.dto.talent;
using GenericServices;

namespace CharacterManagementData.data.talentRequirements;

public sealed class InsanityRequirement : RequirementBase, ILinkToEntity<TalentInsanityRequirementEntity>,
    ITalentRequirement
{
    [ReadOnly(true)]
    public int Value { get; private init; }

    public bool Check(ITalentRequirementsCheckContext requirementsCheckContext, string currentTalentSpeciality) =>
        Value <= requirementsCheckContext.RequirementsDataSource.Character.Insanity;

    public override string ToString() => $"{Value} Insanity";
}
