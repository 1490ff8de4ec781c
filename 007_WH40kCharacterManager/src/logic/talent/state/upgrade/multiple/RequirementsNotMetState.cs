/*
 * Multiple-talent state while requirements fail; building it announces that they are not met, and
 * a count change keeps it.
 */
using CharacterManagementData.logic;
using WH40kCharacterManager.data.dto.talent;
using WH40kCharacterManager.logic.talent.events;

namespace WH40kCharacterManager.logic.talent.state.upgrade.multiple;

/// <summary>A talent bought several times whose requirements (for one more) are not met.</summary>
public sealed class RequirementsNotMetState : InitializedUpgradeState
{
    private readonly ITalentUpgradeEventNotifier _eventNotifier;

    public RequirementsNotMetState(ITalentWithXpCost<ICharacterTalentWithRequirements> talent, ITalentUpgradeEventNotifier eventNotifier)
        : base(talent)
    {
        _eventNotifier = eventNotifier;
        _eventNotifier.NotifyRequirementsAreNotMet();
    }

    public override ITalentUpgradeState HandleTalentHowManyChanged(int xpToSpend) => this;

    /// <summary>
    /// Once requirements hold, XP decides: for example, 300 XP left against a cost of 200 gives
    /// UpgradePossibleState, and 100 left gives NotEnoughXpState. Staying here raises no new event.
    /// </summary>
    public override ITalentUpgradeState HandleRequirementsDataSourceUpdated(IRequirementsDataSource requirementsDataSource)
        => !Talent.Details.CheckRequirements(requirementsDataSource) ? this
            : requirementsDataSource.Character.XpToSpend >= Talent.XpCost ? new UpgradePossibleState(Talent, _eventNotifier)
            : new NotEnoughXpState(Talent, _eventNotifier);
}
