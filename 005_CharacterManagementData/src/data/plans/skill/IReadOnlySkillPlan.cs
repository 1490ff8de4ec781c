/*
 * Read-only, identified skill plan; unlike the other plans, it carries Rank instead of
 * UpdateNumber.
 */
using CharacterData.data;
using CharacterData.data.dto;

namespace CharacterManagementData.data.plans.skill;

public interface IReadOnlySkillPlan : IDtoWithId
{
	int Xp { get; }
	int Priority { get; }
	string Comment { get; }
	int Rank { get; }
}
