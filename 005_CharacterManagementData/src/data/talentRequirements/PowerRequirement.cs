/*
 * Talent prerequisite that the character holds the power PowerId at least HowMany times, displayed
 * by PowerName alone.
 */
using System.ComponentModel;
using CharacterData.data.dto.talent;
using CharacterData.data.entities.talent;
using CharacterManagementData.data.dto.talent;
using GenericServices;

namespace CharacterManagementData.data.talentRequirements;

public sealed class PowerRequirement : RequirementBase, ILinkToEntity<TalentPowerRequirementEntity>,
    ITalentRequirement
{
    [ReadOnly(true)]
    public long PowerId { get; private init; }

    [ReadOnly(true)]
    public string PowerName { get; private init; }

    [ReadOnly(true)]
    public int HowMany { get; private init; }

    public bool Check(ITalentRequirementsCheckContext requirementsCheckContext, string currentTalentSpeciality)
    {
        // When the character lacks the power, the null-conditional yields null and the lifted
        // comparison is false, so the requirement fails. HowMany 2 passes when 2 or 3 are held.
        return requirementsCheckContext.RequirementsDataSource.Character.GetPowerById(PowerId)
            ?.HowMany >= HowMany;
    }

    public override string ToString() => PowerName;
}
