/*
 * Builds the creation steps for all twelve roles, each from its own builder, and keeps the
 * resulting list for later calls.
 */
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.creation.step.factory;
using CharacterManagementData.logic.role;

namespace CharacterManagementData.logic.role;

public sealed class RolesFactory : ICreationStepFactory
{
	private IReadOnlyList<CommonCreationStepChoicesSet>? _roles;

	/// <summary>
	/// The list is built on the first call and returned as the same cached list on every later
	/// call, so each builder runs once per factory instance.
	/// </summary>
	public IReadOnlyList<CommonCreationStepChoicesSet> GetSteps()
	{
		if (_roles == null)
		{
			_roles = PrepareRoles();
		}
		
		return _roles;
	}

	private static IReadOnlyList<CommonCreationStepChoicesSet> PrepareRoles()
	{
		// Each builder is a fresh instance used once. The list keeps the order written here.
		return
		[
			new AceBuilder().GetStep(),
			new AssassinBuilder().GetStep(),
			new ChirurgeonBuilder().GetStep(),
			new CrusaderBuilder().GetStep(),
			new DesperadoBuilder().GetStep(),
			new FanaticBuilder().GetStep(),
			new HierophantBuilder().GetStep(),
			new MysticBuilder().GetStep(),
			new PenitentBuilder().GetStep(),
			new SageBuilder().GetStep(),
			new SeekerBuilder().GetStep(),
			new WarriorBuilder().GetStep()
		];
	}
}
