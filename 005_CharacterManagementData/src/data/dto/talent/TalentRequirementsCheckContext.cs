/*
 * Carries the data source that requirements are checked against and how many copies of the talent
 * to check for, one by default.
 */
using CharacterManagementData.logic;

namespace CharacterManagementData.data.dto.talent;

public sealed class TalentRequirementsCheckContext : ITalentRequirementsCheckContext
{
    public required IRequirementsDataSource RequirementsDataSource { get; init; }
    public int HowManyToCheckRequirementsFor { get; set; } = 1;
}
