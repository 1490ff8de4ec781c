namespace CharacterManagementData.data.dto.talent;

/// <summary>
/// A talent of a character, with its plans, requirements and aptitudes.
/// </summary>
public interface ICharacterTalentWithRequirements : IReadOnlyCharacterTalentWithPlans, ITalentWithRequirementsAndAptitudes
{
}
