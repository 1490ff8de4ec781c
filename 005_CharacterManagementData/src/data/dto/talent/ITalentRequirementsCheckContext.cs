using CharacterManagementData.logic;

namespace CharacterManagementData.data.dto.talent;

/// <summary>
/// What talent requirements are checked against: the character, and how many ranks of the talent are wanted.
/// </summary>
public interface ITalentRequirementsCheckContext
{
    IRequirementsDataSource RequirementsDataSource { get; }

    int HowManyToCheckRequirementsFor { get; }
}
