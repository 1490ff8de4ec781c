/*
 * Multiple-purchase state for a power whose requirements hold and whose cost the character's XP
 * covers. Entering it raises RequirementsAreMet. Count changes keep the state, and requirements
 * updates recheck requirements first, then XP.
 */
using CharacterManagementData.data.dto.power;
using CharacterManagementData.logic;
using WH40kCharacterManager.logic.power.events;

namespace WH40kCharacterManager.logic.power.state.upgrade.multiple;

public sealed class UpgradePossibleState : IPowerUpgradeState
{
    private readonly ICharacterPowerWithRequirements _power;
    private readonly IPowerUpgradeEventNotifier _eventNotifier;

    public UpgradePossibleState(ICharacterPowerWithRequirements power, IPowerUpgradeEventNotifier eventPublisher)
    {
        _power = power;
        _eventNotifier = eventPublisher;
        _eventNotifier.NotifyRequirementsAreMet();
    }

    public IPowerUpgradeState HandlePowerHowManyChanged(int xpToSpend)
    {
        return this;
    }

    public IPowerUpgradeState HandleRequirementsDataSourceUpdated(IRequirementsDataSource requirementsDataSource)
    {
        // Failed requirements take precedence over a lack of XP.
        if (!_power.CheckRequirements(requirementsDataSource))
        {
            return new RequirementsNotMetState(_power, _eventNotifier);
        }

        if (requirementsDataSource.Character.XpToSpend < _power.Xp)
        {
            return new NotEnoughXpState(_power, _eventNotifier);
        }
        // Staying here raises RequirementsAreMet again, unlike the other states, which notify only
        // from their constructors when entered.
        _eventNotifier.NotifyRequirementsAreMet();
        return this;
    }

    public IPowerUpgradeState Initialize(IRequirementsDataSource requirementsDataSource, ICharacterPowerWithRequirements power)
    {
        throw new InvalidOperationException($"Upgrade state for power {_power} is already initalized");
    }
}
