/*
 * Multiple-purchase state for a power whose requirements hold but whose cost exceeds the
 * character's XP. Entering it raises NoMoreUpgradesAvailable. Count changes keep the state, and
 * only a requirements update can leave it.
 */
using CharacterManagementData.data.dto.power;
using CharacterManagementData.logic;
using WH40kCharacterManager.logic.power.events;

namespace WH40kCharacterManager.logic.power.state.upgrade.multiple;

public sealed class NotEnoughXpState : IPowerUpgradeState
{
    private readonly ICharacterPowerWithRequirements _power;
    private readonly IPowerUpgradeEventNotifier _eventNotifier;


    public NotEnoughXpState(ICharacterPowerWithRequirements power, IPowerUpgradeEventNotifier eventPublisher)
    {
        _power = power;
        _eventNotifier = eventPublisher;
        _eventNotifier.NotifyNoMoreUpgradesAvailable();
    }

    public IPowerUpgradeState HandlePowerHowManyChanged(int xpToSpend)
    {
        return this;
    }

    public IPowerUpgradeState HandleRequirementsDataSourceUpdated(IRequirementsDataSource requirementsDataSource)
    {
        // Requirements are checked first, then XP: with XpToSpend 100 and Xp 150 the state stays,
        // at 150 or more it becomes UpgradePossibleState, and failed requirements win whatever the
        // XP.
        return !_power.CheckRequirements(requirementsDataSource)
            ? new RequirementsNotMetState(_power, _eventNotifier)
            : requirementsDataSource.Character.XpToSpend < _power.Xp 
            ? this : new UpgradePossibleState(_power, _eventNotifier);
    }

    public IPowerUpgradeState Initialize(IRequirementsDataSource requirementsDataSource, ICharacterPowerWithRequirements power)
    {
        throw new InvalidOperationException($"Upgrade state for power {_power} is already initalized");
    }
}
