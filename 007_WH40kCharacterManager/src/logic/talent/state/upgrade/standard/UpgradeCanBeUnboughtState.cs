/*
 * Single-talent state once the talent is bought; building it announces that no more upgrades are
 * available, and requirement updates leave it as it is.
 */
using CharacterManagementData.logic;
using WH40kCharacterManager.data.dto.talent;
using WH40kCharacterManager.logic.talent.events;

namespace WH40kCharacterManager.logic.talent.state.upgrade.standard;

/// <summary>A talent bought once and bought: it can only be given back.</summary>
public sealed class UpgradeCanBeUnboughtState : InitializedUpgradeState
{
    private readonly ITalentUpgradeEventNotifier _eventNotifier;

    public UpgradeCanBeUnboughtState(ITalentWithXpCost<ICharacterTalentWithRequirements> talent, ITalentUpgradeEventNotifier eventNotifier)
        : base(talent)
    {
        _eventNotifier = eventNotifier;
        _eventNotifier.NotifyNoMoreUpgradesAvailable();
    }

    /// <summary>
    /// A count change leads to an unbought state, chosen by the XP passed in: for example, with a
    /// cost of 200, 250 XP gives UpgradePossibleState and 150 gives UpgradeImpossibleState.
    /// </summary>
    public override ITalentUpgradeState HandleTalentHowManyChanged(int xpToSpend)
        => xpToSpend >= Talent.XpCost
            ? new UpgradePossibleState(Talent, _eventNotifier)
            : new UpgradeImpossibleState(Talent, _eventNotifier);

    public override ITalentUpgradeState HandleRequirementsDataSourceUpdated(IRequirementsDataSource requirementsDataSource) => this;
}
