/*
 * Drives one characteristic through a plans state object that is replaced after every operation.
 * It starts in the no-plans state or the with-plans state, depending on whether the characteristic
 * already has plans. Buy and unbuy events come from the internal events manager. Each one moves
 * the value and the upgrade count, lets the plans state react, sends out the new value, charges
 * the XP to the character and asks for plan addition to be checked again. Dispose detaches the
 * handler from the events manager.
 */
using WH40kCharacterManager.data.dto;
using WH40kCharacterManager.data.plans;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.characteristics.change.events;
using WH40kCharacterManager.logic.characteristics.plan;
using WH40kCharacterManager.logic.plan;

namespace WH40kCharacterManager.logic.characteristics.change;

/// <summary>
/// Changes a characteristic when an upgrade is bought (+5, the XP spent) or unbought, keeps its plans in step and
/// performs its plans (it is the characteristic's plan event handler).
/// </summary>
public sealed class CharacteristicChangeHandler : ICharacteristicChangeHandler, ICharacteristicPlanEventHandler
{
    private const int UpgradeValue = 5;

    private readonly ICharacteristicChangeInternalEventsManager _eventsManager;
    private readonly ExtendedCharacterCharacteristic _characteristic;
    private readonly ICharacterChangeHandler _characterChangeHandler;
    private ICharacteristicPlansState _plansState;

    public event HandleAdjustPlanAdditionAvailability? AdjustPlanAdditionAvailabilityRequested;
    public event HandlePlansSortRequest? PlansSortRequested;

    public CharacteristicChangeHandler(ICharacteristicChangeInternalEventsManager eventsManager,
        ExtendedCharacterCharacteristic characteristic, ICharacterChangeHandler characterChangeHandler,
        CharacteristicPlansStateContext plansStateContext)
    {
        _eventsManager = eventsManager;
        _characteristic = characteristic;
        _characterChangeHandler = characterChangeHandler;
        _plansState = characteristic.Plans.Count == 0
            ? new CharacteristicNoPlansState(characteristic, plansStateContext)
            : new CharacteristicDefaultStateWithPlans(characteristic, plansStateContext);

        // Dispose removes this subscription. Until then the events manager keeps calling this
        // handler.
        _eventsManager.CharacteristicUpgradeBoughtChanged += HandleUpgradeBoughtChanged;
    }

    public bool ShouldPlanAdditionBeEnabled => _plansState.ShouldPlanAdditionBeEnabled;

    public void HandleNewPlanRequested(int priority)
    {
        // The plan is added to the characteristic and registered with the plan manager before the
        // sort and availability requests fire.
        _plansState = _plansState.CreateAndRegisterNewPlan(priority);
        PlansSortRequested?.Invoke();
        AdjustPlanAdditionAvailabilityRequested?.Invoke();
    }

    public void UpgradeFromPlan()
    {
        // Only the state changes here. The next bought event counts as this plan's upgrade and
        // removes the first plan, while an unbought event returns to the with-plans state.
        _plansState = _plansState.UpgradeFromPlan();
        _eventsManager.NotifyUpgradeFromPlanPerformed();
    }

    public bool TryToRemovePlan(CharacteristicPlan planToRemove)
    {
        // A false result from the state means RemovePlan is never reached, so the throwing
        // RemovePlan methods stay unused.
        if (!_plansState.CanRemovePlan(planToRemove))
            return false;

        _plansState = _plansState.RemovePlan(planToRemove);
        return true;
    }

    /// <summary>
    /// TryToRemovePlan raises no event, so the availability check is requested here.
    /// </summary>
    public void HandlePlanRemoved() => AdjustPlanAdditionAvailabilityRequested?.Invoke();

    public void RegisterPlan(CharacteristicPlan planToRegister) => _plansState.RegisterPlan(planToRegister);

    public void Dispose() => _eventsManager.CharacteristicUpgradeBoughtChanged -= HandleUpgradeBoughtChanged;

    private void HandleUpgradeBoughtChanged(int xpCost)
    {
        // Only the sign of xpCost matters: zero or more counts as a purchase and a negative value
        // as a refund. With Value 30 and 1 update, an xpCost of 250 gives 35 and 2, and an xpCost
        // of -250 gives back 30 and 1.
        int direction = xpCost >= 0 ? 1 : -1;
        _characteristic.HowManyUpdates += direction;
        _characteristic.Value += direction * UpgradeValue;
        // This runs after HowManyUpdates changes, because the with-plans state drops the plans
        // whose UpdateNumber the new count now covers.
        _plansState = direction > 0 ? _plansState.HandleUpgradeBought() : _plansState.HandleUpgradeUnbought();

        _eventsManager.NotifyNewCharacteristicValueProvided(_characteristic.Value);
        // The signed cost is passed on, so a refund reaches the character as negative XP spent.
        _characterChangeHandler.HandleXpSpent(xpCost);
        AdjustPlanAdditionAvailabilityRequested?.Invoke();
    }
}
