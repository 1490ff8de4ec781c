/*
 * Talent prerequisite on a character's characteristics, checked against the character taken from
 * the check context and rendered as text for display. With CharacteristicId set, that one
 * characteristic must reach Threshold; without it, at least Multiple characteristics of any kind
 * must reach it.
 */
using System.ComponentModel;
using System.Text;
using CharacterData.data.dto.talent;
using CharacterData.data.entities.talent;
using CharacterManagementData.data.dto.talent;
using GenericServices;

namespace CharacterManagementData.data.talentRequirements;

public sealed class CharacteristicRequirement : RequirementBase, ILinkToEntity<TalentCharacteristicRequirementEntity>,
    ITalentRequirement
{
    [ReadOnly(true)]
    public int Threshold { get; private init; }

    public long? CharacteristicId { get; private init; }
    public string? CharacteristicName { get; private init; }
    public int? Multiple { get; private init; }

    public bool Check(ITalentRequirementsCheckContext requirementsCheckContext, string currentTalentSpeciality)
    {
        var requirementsDataSource = requirementsCheckContext.RequirementsDataSource;
        // No specific characteristic means "any": with Threshold 40, Multiple 2 and values 45, 38,
        // 41, two values are at or above 40, so the check passes. A null Multiple makes the lifted
        // comparison false.
        if (CharacteristicId == null)
        {
            return requirementsDataSource.Character.Characteristics
                       .Count(characteristic => characteristic.Value >= Threshold) >= Multiple;
        }

        var characteristic = requirementsDataSource.Character
            .GetCharacteristicById(CharacteristicId.Value);

        return Threshold <= characteristic.Value;
    }

    public override string ToString()
    {
        StringBuilder stringBuilder = new();
        if (string.IsNullOrEmpty(CharacteristicName))
        {
            stringBuilder.Append("Any Characteristic");
        }
        else
        {
            stringBuilder.Append(CharacteristicName);
        }

        stringBuilder.Append($" {Threshold}");
        if (Multiple > 0)
        {
            stringBuilder.Append($" x{Multiple}");
        }

        return stringBuilder.ToString();
    }
}
