/*
 * Turns each NotifySpecialistSkillAdded call into a NewSpecialistSkillRequested event carrying the
 * same skill, and drops the call when no one subscribes.
 */
using WH40kCharacterManager.data.dto.skill;

namespace WH40kCharacterManager.logic.skill.events;

public sealed class SpecialistSkillEventsManager : ISpecialistSkillEventsPublisher, ISpecialistSkillEventsNotifier
{
    public event HandleNewSpecialistSkillRequest? NewSpecialistSkillRequested;

    public void NotifySpecialistSkillAdded(ISkillWithAptitudes skill)
    {
        NewSpecialistSkillRequested?.Invoke(skill);
    }
}
