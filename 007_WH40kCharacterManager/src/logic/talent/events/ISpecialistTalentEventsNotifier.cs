/*
 * Delegate and notifier that announce an added specialist talent, passed with its requirements and
 * aptitudes.
 */
using WH40kCharacterManager.data.dto.talent;

namespace WH40kCharacterManager.logic.talent.events;

public delegate void HandleNewSpecialistTalentRequest(ITalentWithRequirementsAndAptitudes talent);

public interface ISpecialistTalentEventsNotifier
{
    void NotifySpecialistTalentAdded(ITalentWithRequirementsAndAptitudes talent);
}
