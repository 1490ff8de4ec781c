/*
 * Delegate and notifier used to announce an added specialist skill together with its aptitudes.
 */
using WH40kCharacterManager.data.dto.skill;

namespace WH40kCharacterManager.logic.skill.events;

public delegate void HandleNewSpecialistSkillRequest(ISkillWithAptitudes skill); 

public interface ISpecialistSkillEventsNotifier
{
    void NotifySpecialistSkillAdded(ISkillWithAptitudes skill);
}
