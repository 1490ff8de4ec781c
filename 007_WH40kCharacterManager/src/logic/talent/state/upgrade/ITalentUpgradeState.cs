/*
 * Talent upgrade state. Initialize binds the requirements data and a talent with its XP cost, and
 * later requirement updates and changes to the XP to spend each return the next state.
 */
using CharacterManagementData.logic;
using WH40kCharacterManager.data.dto.talent;

namespace WH40kCharacterManager.logic.talent.state.upgrade;

public interface ITalentUpgradeState
{
    ITalentUpgradeState HandleRequirementsDataSourceUpdated(IRequirementsDataSource requirementsDataSource);
    ITalentUpgradeState HandleTalentHowManyChanged(int xpToSpend);
    ITalentUpgradeState Initialize(IRequirementsDataSource requirementsDataSource, ITalentWithXpCost<ICharacterTalentWithRequirements> talent);
}
