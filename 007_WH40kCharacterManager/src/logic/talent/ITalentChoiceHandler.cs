/*
 * Chooses talents from a specialist elements manager and returns them as a sequence of talent base
 * data.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.common;

namespace WH40kCharacterManager.logic.talent;

public interface ITalentChoiceHandler
{
    IEnumerable<TalentBaseData> GetChosenTalents(SpecialistElementsToReceiveManager<IOneOrMoreTalents> talentManager);
}
