/*
 * Supplies the psyker advance by returning a new DH2PsykerAdvance on each call.
 */
namespace CharacterManagementData.logic.elite.dh2;

public sealed class PsykerAdvanceFactory : IPsykerAdvanceFactory
{
    public PsykerAdvanceBase GetInstance(IRequirementsDataSource requirementsDataSource)
    {
        return new DH2PsykerAdvance(requirementsDataSource);
    }
}
