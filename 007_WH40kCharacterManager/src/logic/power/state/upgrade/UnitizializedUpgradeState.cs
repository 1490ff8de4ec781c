/*
 * Starting point of the power upgrade state machine. Initialize inspects the power once and
 * returns the first real state, whose constructor raises the matching event. The other two
 * handlers throw, so Initialize must run before any count change or requirements update.
 */
using CharacterManagementData.data.dto.power;
using CharacterManagementData.logic;
using WH40kCharacterManager.logic.power.events;

namespace WH40kCharacterManager.logic.power.state.upgrade;

public sealed class UnitizializedUpgradeState(IPowerUpgradeEventNotifier eventPublisher) : IPowerUpgradeState
{
    private readonly IPowerUpgradeEventNotifier _eventNotifier = eventPublisher;

    public IPowerUpgradeState Initialize(IRequirementsDataSource requirementsDataSource,
        ICharacterPowerWithRequirements power)
    {
        bool requirementsAreMet = power.CheckRequirements(requirementsDataSource);
        // Powers bought repeatedly choose by requirements first, then XP: requirements met with
        // XpToSpend 200 and Xp 250 give NotEnoughXpState.
        if (power.IsMultiple)
        {
            if (!requirementsAreMet)
            {
                return new multiple.RequirementsNotMetState(power, _eventNotifier);
            }
            return (requirementsDataSource.Character.XpToSpend >= power.Xp
                ? new multiple.UpgradePossibleState(power, _eventNotifier)
                : new multiple.NotEnoughXpState(power, _eventNotifier));
        }

        // A positive minimum count locks a standard power as owned; the event is raised here
        // because UpgradeCannotBeUnboughtState raises none.
        if (power.MinimumHowMany > 0)
        {
            _eventNotifier.NotifyPowerCannotBeUnbought();
            return new standard.UpgradeCannotBeUnboughtState(power);
        }

        if (power.HowMany > 0)
        {
            return new standard.UpgradeCanBeUnboughtState(power, _eventNotifier);
        }

        // An unowned power needs both requirements and XP; equal XP and cost count as enough.
        return requirementsAreMet && requirementsDataSource.Character.XpToSpend >= power.Xp
            ? new standard.UpgradePossibleState(power, _eventNotifier)
            : new standard.UpgradeImpossibleState(power, _eventNotifier);
    }

    public IPowerUpgradeState HandlePowerHowManyChanged(int xpToSpend)
    {
        throw new InvalidOperationException("Power can't be bought in unitizialized state");
    }

    public IPowerUpgradeState HandleRequirementsDataSourceUpdated(IRequirementsDataSource requirementsDataSource)
    {
        throw new InvalidOperationException("Requirements for a power shouldn't be checked in unitizialized state");
    }
}
