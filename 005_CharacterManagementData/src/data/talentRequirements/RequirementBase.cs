/*
 * Holds the TalentName and Choice values inherited by the requirement classes, set only at
 * initialization.
 */
using System.ComponentModel;

namespace CharacterManagementData.data.talentRequirements;

public abstract class RequirementBase
{
    public string TalentName { get; private init; }

    [ReadOnly(true)]
    public int Choice { get; private init; }
}
