/*
 * Supplies the RT2PsykerAdvance variant whenever an IPsykerAdvanceFactory is asked for a psyker
 * advance.
 */
namespace CharacterManagementData.logic.elite.rt2;

public sealed class PsykerAdvanceFactory : IPsykerAdvanceFactory
{
    public PsykerAdvanceBase GetInstance(IRequirementsDataSource requirementsDataSource)
        => new RT2PsykerAdvance(requirementsDataSource);
}
