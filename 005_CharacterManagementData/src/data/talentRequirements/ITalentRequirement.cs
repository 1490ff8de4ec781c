/*
 * Contract for a talent prerequisite, checked against a check context and the speciality of the
 * talent under evaluation.
 */
using CharacterManagementData.data.dto.talent;

namespace CharacterManagementData.data.talentRequirements;

public interface ITalentRequirement
{
	bool Check(ITalentRequirementsCheckContext requirementsCheckContext, string currentTalentSpeciality);

	int Choice { get; }
}
