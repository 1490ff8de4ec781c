/*
 * Serves as both the initial and the lasting talent upgrade state in master mode: setup, count
 * changes and requirement updates all return this same object, and it holds no notifier, so it
 * raises no event.
 */
using CharacterManagementData.logic;
using WH40kCharacterManager.data.dto.talent;

namespace WH40kCharacterManager.logic.talent.state.upgrade;

/// <summary>Master mode: a talent may always be bought or given back.</summary>
public sealed class MasterUpgradeState : ITalentUpgradeState
{
    public ITalentUpgradeState HandleTalentHowManyChanged(int xpToSpend) => this;

    public ITalentUpgradeState HandleRequirementsDataSourceUpdated(IRequirementsDataSource requirementsDataSource) => this;

    public ITalentUpgradeState Initialize(IRequirementsDataSource requirementsDataSource,
        ITalentWithXpCost<ICharacterTalentWithRequirements> talent) => this;
}
