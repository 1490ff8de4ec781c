using CharacterData.data.enums;
using CharacterManagementData.data.dto.activation;

namespace CharacterManagementData.logic.activation;

/// <summary>
/// Only War: a Sanctioned Psyker starts with up to 400 XP worth of psychic powers, chosen before the character is activated.
/// </summary>
public sealed class OWActivationManager : IActivationManager
{
    private const int PsychicPowersXp = 400;

    public PreActivationChoiceType PreActivationChoiceType => PreActivationChoiceType.POWERS;

    public string InactiveCharacterDisplayInfo
        => $"A Sanctioned Psyker starts with up to {PsychicPowersXp} XP worth of psychic powers. Choose them before the character is activated.";

    public int? GetPreActivationXp(IRequirementsDataSource? requirementsDataSource)
        => ShouldCharacterBeActive(requirementsDataSource) ? null : PsychicPowersXp;

    public bool ShouldCharacterBeActive(IRequirementsDataSource? requirementsDataSource)
        => requirementsDataSource?.Character.GetStepByStage(CreationStage.Speciality)?.Name != "Sanctioned Psyker";
}
