/*
 * Single-talent state while the talent can't be bought; building it announces that requirements
 * are not met, a count change throws, and a requirement update is the only way out.
 */
using CharacterManagementData.logic;
using WH40kCharacterManager.data.dto.talent;
using WH40kCharacterManager.logic.talent.events;

namespace WH40kCharacterManager.logic.talent.state.upgrade.standard;

/// <summary>A talent bought once, not bought, whose requirements or XP don't allow buying it.</summary>
public sealed class UpgradeImpossibleState : InitializedUpgradeState
{
    private readonly ITalentUpgradeEventNotifier _eventNotifier;

    public UpgradeImpossibleState(ITalentWithXpCost<ICharacterTalentWithRequirements> talent, ITalentUpgradeEventNotifier eventNotifier)
        : base(talent)
    {
        _eventNotifier = eventNotifier;
        _eventNotifier.NotifyRequirementsAreNotMet();
    }

    public override ITalentUpgradeState HandleTalentHowManyChanged(int xpToSpend)
        => throw new InvalidOperationException($"Talent {Talent.Details} can't be bought - it doesn't meet requirements");

    /// <summary>
    /// Requirements and XP are checked again together; once both pass, the state becomes
    /// UpgradePossibleState and raises the met event, otherwise this state stays silent.
    /// </summary>
    public override ITalentUpgradeState HandleRequirementsDataSourceUpdated(IRequirementsDataSource requirementsDataSource)
        => Talent.CheckRequirementsWithXp(requirementsDataSource) ? new UpgradePossibleState(Talent, _eventNotifier) : this;
}
