/*
 * Exposes the skill upgrade availability event using this namespace's delegate.
 */
using WH40kCharacterManager.data.dto.skill;

namespace WH40kCharacterManager.logic.skill.events;

public interface ISkillUpgradeEventPublisher
{
    event HandleUpgradeAvailabilityUpdateRequested UpgradeAvailabilityUpdateRequested;
}
