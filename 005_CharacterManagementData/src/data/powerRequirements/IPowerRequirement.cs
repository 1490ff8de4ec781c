/*
 * Contract for a power prerequisite that checks itself against the non-generic requirement data.
 */
using CharacterManagementData.logic;

namespace CharacterManagementData.data.powerRequirements;

public interface IPowerRequirement
{
	bool Check(IRequirementsDataSource requirementsDataSource);

	int Choice { get; }
}
