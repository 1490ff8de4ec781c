/*
 * Reports the pre-activation choice type and the display text for an inactive character, and
 * judges activity and pre-activation XP from requirement data.
 */
using CharacterManagementData.data.dto.activation;

namespace CharacterManagementData.logic.activation;

public interface IActivationManager
{
	PreActivationChoiceType PreActivationChoiceType { get; }
	string InactiveCharacterDisplayInfo { get; }
	int? GetPreActivationXp(IRequirementsDataSource requirementsDataSource);
	bool ShouldCharacterBeActive(IRequirementsDataSource requirementsDataSource);
}
