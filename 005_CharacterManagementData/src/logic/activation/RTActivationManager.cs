using CharacterManagementData.data.dto.activation;

namespace CharacterManagementData.logic.activation;

/// <summary>
/// Rogue Trader: talents are chosen during creation (its Talents stage), so the character is active right after creation.
/// </summary>
public sealed class RTActivationManager : IActivationManager
{
    public PreActivationChoiceType PreActivationChoiceType => PreActivationChoiceType.TALENTS;

    public string InactiveCharacterDisplayInfo => "Choose the starting talents before the character is activated.";

    public int? GetPreActivationXp(IRequirementsDataSource requirementsDataSource) => null;

    public bool ShouldCharacterBeActive(IRequirementsDataSource requirementsDataSource) => true;
}
