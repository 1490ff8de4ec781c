/*
 * Supplies OWPsykerAdvance as the psyker advance, with a new instance on each call.
 */
using CharacterData.data.dto;

namespace CharacterManagementData.logic.elite.ow;

public sealed class PsykerAdvanceFactory : IPsykerAdvanceFactory
{
    public PsykerAdvanceBase GetInstance(IRequirementsDataSource requirementsDataSource)
    {
        return new OWPsykerAdvance(requirementsDataSource);
    }
}
