/*
 * Creates a psyker advance object from the non-generic requirement data.
 */
using CharacterManagementData.logic;

namespace CharacterManagementData.logic.elite;

public interface IPsykerAdvanceFactory
{
	PsykerAdvanceBase GetInstance(IRequirementsDataSource requirementsDataSource);
}
