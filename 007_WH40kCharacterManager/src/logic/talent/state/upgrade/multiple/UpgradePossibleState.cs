/*
 * Multiple-talent state while one more purchase is allowed; building it announces that
 * requirements are met, and each requirement update checks requirements, then XP.
 */
using CharacterManagementData.logic;
using WH40kCharacterManager.data.dto.talent;
using WH40kCharacterManager.logic.talent.events;

namespace WH40kCharacterManager.logic.talent.state.upgrade.multiple;

/// <summary>A talent bought several times whose requirements and XP allow buying it once more.</summary>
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
    /// Buying another copy keeps this state; the XP left is looked at only on the next requirement
    /// update.
    /// </summary>
    public override ITalentUpgradeState HandleTalentHowManyChanged(int xpToSpend) => this;

    public override ITalentUpgradeState HandleRequirementsDataSourceUpdated(IRequirementsDataSource requirementsDataSource)
    {
        if (!Talent.Details.CheckRequirements(requirementsDataSource))
        {
            return new RequirementsNotMetState(Talent, _eventNotifier);
        }
        if (requirementsDataSource.Character.XpToSpend < Talent.XpCost)
        {
            return new NotEnoughXpState(Talent, _eventNotifier);
        }
        // When nothing changed, the met event is raised again, unlike the other multiple states,
        // which stay silent when they return themselves.
        _eventNotifier.NotifyRequirementsAreMet();
        return this;
    }
}
