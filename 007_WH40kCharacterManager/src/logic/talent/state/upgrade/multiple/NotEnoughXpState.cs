/*
 * Multiple-talent state while requirements hold but XP falls short; its constructor announces that
 * no more upgrades are available, and a requirement update can move it to either of the other
 * multiple states.
 */
using CharacterManagementData.logic;
using WH40kCharacterManager.data.dto.talent;
using WH40kCharacterManager.logic.talent.events;

namespace WH40kCharacterManager.logic.talent.state.upgrade.multiple;

/// <summary>A talent bought several times whose requirements are met but whose cost is above the XP left.</summary>
public sealed class NotEnoughXpState : InitializedUpgradeState
{
    private readonly ITalentUpgradeEventNotifier _eventNotifier;

    public NotEnoughXpState(ITalentWithXpCost<ICharacterTalentWithRequirements> talent, ITalentUpgradeEventNotifier eventNotifier)
        : base(talent)
    {
        _eventNotifier = eventNotifier;
        _eventNotifier.NotifyNoMoreUpgradesAvailable();
    }

    /// <summary>
    /// A count change alone keeps this state; only a requirement update checks again.
    /// </summary>
    public override ITalentUpgradeState HandleTalentHowManyChanged(int xpToSpend) => this;

    /// <summary>
    /// Requirements are checked before XP, so losing them wins even if XP is also short.
    /// </summary>
    public override ITalentUpgradeState HandleRequirementsDataSourceUpdated(IRequirementsDataSource requirementsDataSource)
        => !Talent.Details.CheckRequirements(requirementsDataSource) ? new RequirementsNotMetState(Talent, _eventNotifier)
            : requirementsDataSource.Character.XpToSpend < Talent.XpCost ? this
            : new UpgradePossibleState(Talent, _eventNotifier);
}
