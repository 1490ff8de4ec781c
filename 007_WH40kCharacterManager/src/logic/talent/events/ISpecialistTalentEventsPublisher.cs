/*
 * Publishes requests for a new specialist talent.
 */
using WH40kCharacterManager.data.dto.talent;

namespace WH40kCharacterManager.logic.talent.events;

public interface ISpecialistTalentEventsPublisher
{
    event HandleNewSpecialistTalentRequest NewSpecialistTalentRequested;
}
