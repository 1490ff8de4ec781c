/*
 * Multiple-purchase state for a power whose requirements fail. Its constructor raises
 * RequirementsAreNotMet. Count changes keep it, and only requirements updates re-evaluate it.
 */
using CharacterManagementData.data.dto.power;
using CharacterManagementData.logic;
using WH40kCharacterManager.logic.power.events;

namespace WH40kCharacterManager.logic.power.state.upgrade.multiple;

public sealed class RequirementsNotMetState : IPowerUpgradeState
{
    private readonly ICharacterPowerWithRequirements _power;
    private readonly IPowerUpgradeEventNotifier _eventNotifier;

    public RequirementsNotMetState(ICharacterPowerWithRequirements power, IPowerUpgradeEventNotifier eventPublisher)
    {
        _power = power;
        _eventNotifier = eventPublisher;
        _eventNotifier.NotifyRequirementsAreNotMet();
    }


    public IPowerUpgradeState HandlePowerHowManyChanged(int xpToSpend)
    {
        return this;
    }

    public IPowerUpgradeState HandleRequirementsDataSourceUpdated(IRequirementsDataSource requirementsDataSource)
    {
        // While requirements fail nothing changes; once they hold, the negated comparison sends
        // XpToSpend equal to or above Xp, such as 100 against 100, to UpgradePossibleState and
        // anything lower to NotEnoughXpState.
        return !_power.CheckRequirements(requirementsDataSource)
            ? this
            : !(requirementsDataSource.Character.XpToSpend < _power.Xp)
            ? new UpgradePossibleState(_power, _eventNotifier)
            : new NotEnoughXpState(_power, _eventNotifier);
    }

    public IPowerUpgradeState Initialize(IRequirementsDataSource requirementsDataSource, ICharacterPowerWithRequirements power)
    {
        // Every state built by UnitizializedUpgradeState rejects a second initialization.
        throw new InvalidOperationException($"Upgrade state for power {_power} is already initalized");
    }
}
