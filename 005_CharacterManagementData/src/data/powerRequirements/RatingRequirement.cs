/*
 * Power requirement that the character's elite advance of a given type has at least a given
 * Rating; the label comes from a shared dictionary keyed by advance type.
 */
using System.ComponentModel;
using CharacterData.data.dto;
using CharacterData.data.entities.power;
using CharacterData.data.enums;
using GenericServices;
using CharacterManagementData.logic;

namespace CharacterManagementData.data.powerRequirements;

public sealed class RatingRequirement : RequirementBase, ILinkToEntity<PowerRatingRequirementEntity>,
    IPowerRequirement
{
    [ReadOnly(true)] public int Rating { get; private init; }
    public EliteAdvanceType AdvanceType { get; private init; }


    public bool Check(IRequirementsDataSource requirementsDataSource)
    {
        var characterAdvance = requirementsDataSource.Character.GetAdvanceByType(AdvanceType);
        // A character with no advance of this type fails without the rating being compared.
        if (null == characterAdvance)
        {
            return false;
        }

        if (Rating > characterAdvance.Rating)
        {
            return false;
        }

        return true;
    }

    public override string ToString()
    {
        // The dictionary indexer needs an entry for every AdvanceType in use; a missing key throws
        // KeyNotFoundException.
        return $"{EliteAdvanceData.RatingLabelsDictionary[AdvanceType]} Rating {Rating}";
    }
}
