/*
 * Skill-set variant of the cost manager. Besides the inherited members, it builds the initial
 * upgrade state for a skill from an event notifier and an XP cost list.
 */
using CharacterData.data.dto.skill;
using CharacterManagementData.logic;
using WH40kCharacterManager.logic.common;
using WH40kCharacterManager.logic.skill.events;
using WH40kCharacterManager.logic.skill.state.upgrade;

namespace WH40kCharacterManager.logic.skill;

public interface ISkillSetCostAndRequirementsManager : ISkillCostAndRequirementsManager, IElementCostAndRequirementsManager
{
    ISkillUpgradeState GetInitialSkillUpgradeState(IReadOnlyCharacterSkill skill, ISkillUpgradeEventNotifier eventNotifier, IReadOnlyList<int> xpCosts);
}
