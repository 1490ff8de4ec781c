using CharacterManagementData.logic;
using WH40kCharacterManager.data.dto.talent;
using WH40kCharacterManager.logic.talent.events;

namespace WH40kCharacterManager.logic.talent.state.upgrade;

/// <summary>A talent in master mode: it can always be bought, whatever its requirements and the XP.</summary>
public sealed class MasterUpgradeState(ITalentUpgradeEventNotifier eventNotifier) : ITalentUpgradeState
{
    public ITalentUpgradeState Initialize(IRequirementsDataSource requirementsDataSource, ITalentWithXpCost<ICharacterTalentWithRequirements> talent)
    {
        eventNotifier.NotifyRequirementsAreMet();
        return this;
    }

    public ITalentUpgradeState HandleRequirementsDataSourceUpdated(IRequirementsDataSource requirementsDataSource) => this;

    public ITalentUpgradeState HandleTalentHowManyChanged(int xpToSpend) => this;
}
