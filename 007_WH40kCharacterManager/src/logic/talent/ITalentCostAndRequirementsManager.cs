/*
 * Talent cost and requirements manager. It adds creation of an initial upgrade state tied to a
 * talent event notifier, and a check of whether a non-multiple talent's plan should be available.
 */
using CharacterManagementData.data.dto.talent;
using WH40kCharacterManager.logic.common;
using WH40kCharacterManager.logic.talent.events;
using WH40kCharacterManager.logic.talent.state.upgrade;

namespace WH40kCharacterManager.logic.talent;

public interface ITalentCostAndRequirementsManager : IElementCostAndRequirementsManager
{
    ITalentUpgradeState GetInitialTalentUpgradeState(ITalentUpgradeEventNotifier talentEventNotifier);
    bool GetIfPlanForNonMultipleShouldBeAvailable(IReadOnlyCharacterTalentWithPlans talent);
}
