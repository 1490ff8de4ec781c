/*
 * A talent carrying both its requirements and its cost aptitudes.
 */
namespace CharacterManagementData.data.dto.talent;

public interface ITalentWithRequirementsAndAptitudes : ITalentWithRequirements, ITalentWithAptitudes
{
}
