/*
 * Turns each NotifySpecialistTalentAdded call into a NewSpecialistTalentRequested event carrying
 * the same talent, and drops the call when no one subscribes.
 */
using WH40kCharacterManager.data.dto.talent;

namespace WH40kCharacterManager.logic.talent.events;

public sealed class SpecialistTalentEventsManager : ISpecialistTalentEventsNotifier, ISpecialistTalentEventsPublisher
{
    public event HandleNewSpecialistTalentRequest? NewSpecialistTalentRequested;

    public void NotifySpecialistTalentAdded(ITalentWithRequirementsAndAptitudes talent)
    {
        NewSpecialistTalentRequested?.Invoke(talent);
    }
}
