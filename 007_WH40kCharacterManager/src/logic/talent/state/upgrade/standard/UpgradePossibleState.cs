/*
 * Single-talent state while the talent can be bought; building it announces that requirements are
 * met.
 */
using CharacterManagementData.logic;
using WH40kCharacterManager.data.dto.talent;
using WH40kCharacterManager.logic.talent.events;

namespace WH40kCharacterManager.logic.talent.state.upgrade.standard;

/// <summary>A talent bought once, not bought yet, whose requirements and XP allow buying it.</summary>
public sealed class UpgradePossibleState : InitializedUpgradeState
{
    private readonly ITalentUpgradeEventNotifier _eventNotifier;

    public UpgradePossibleState(ITalentWithXpCost<ICharacterTalentWithRequirements> talent, ITalentUpgradeEventNotifier eventNotifier)
        : base(talent)
    {
        _eventNotifier = eventNotifier;
        _eventNotifier.NotifyRequirementsAreMet();
    }

    /// <summary>
    /// Any count change is taken as the purchase, without looking at the XP passed in, and leads to
    /// UpgradeCanBeUnboughtState.
    /// </summary>
    public override ITalentUpgradeState HandleTalentHowManyChanged(int xpToSpend)
        => new UpgradeCanBeUnboughtState(Talent, _eventNotifier);

    /// <summary>
    /// Losing either the requirements or the XP sends the talent to UpgradeImpossibleState.
    /// </summary>
    public override ITalentUpgradeState HandleRequirementsDataSourceUpdated(IRequirementsDataSource requirementsDataSource)
        => Talent.CheckRequirementsWithXp(requirementsDataSource) ? this : new UpgradeImpossibleState(Talent, _eventNotifier);
}
