/*
 * Talent prerequisite on the character's rating in one elite advance type, labelled through
 * EliteAdvanceData's rating labels.
 */
using System.ComponentModel;
using CharacterData.data.dto;
using CharacterData.data.dto.talent;
using CharacterData.data.entities.talent;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.talent;
using GenericServices;

namespace CharacterManagementData.data.talentRequirements;

public sealed class RatingRequirement : RequirementBase, ILinkToEntity<TalentRatingRequirementEntity>,
    ITalentRequirement
{
    [ReadOnly(true)]
    public int Rating { get; private init; }

    public EliteAdvanceType AdvanceType { get; private init; }

    public bool Check(ITalentRequirementsCheckContext requirementsCheckContext, string currentTalentSpeciality)
    {
        var advanceMatch = requirementsCheckContext.RequirementsDataSource.Character.GetAdvanceByType(AdvanceType);

        // Rating 0 means the character must not have the advance at all. Otherwise a missing
        // advance counts as rating 0, so Rating 2 fails without it and passes at rating 2 or 3.
        return Rating == 0 ? advanceMatch == null : Rating <= (advanceMatch?.Rating ?? 0);
    }

    public override string ToString() => $"{EliteAdvanceData.RatingLabelsDictionary[AdvanceType]} Rating {Rating}";
}
