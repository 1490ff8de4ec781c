/*
 * Reports no pre-activation choice, an empty inactive-character message and no pre-activation XP,
 * and returns true for activation whatever the requirements source holds, so the character is
 * active right after creation.
 */
using CharacterManagementData.data.dto.activation;

namespace CharacterManagementData.logic.activation;

/// <summary>
/// Creation types whose characters are active right after creation.
/// </summary>
public sealed class StandardActivationManager : IActivationManager
{
    public PreActivationChoiceType PreActivationChoiceType => PreActivationChoiceType.NONE;

    public string InactiveCharacterDisplayInfo => string.Empty;

    public int? GetPreActivationXp(IRequirementsDataSource requirementsDataSource) => null;

    public bool ShouldCharacterBeActive(IRequirementsDataSource requirementsDataSource) => true;
}
