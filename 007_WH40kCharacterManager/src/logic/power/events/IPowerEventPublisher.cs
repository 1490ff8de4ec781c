/*
 * Power event publisher. Four parameterless events report requirements met, requirements not met,
 * no further buying and no unbuying, and a fifth says a plan is no longer relevant.
 */
namespace WH40kCharacterManager.logic.power.events;

public delegate void HandlePowerRequirementsStateChange();
public delegate void HandlePlanNoLongerRelevant();

public interface IPowerEventPublisher
{
    event HandlePowerRequirementsStateChange PowerRequirementsAreMet;
    event HandlePowerRequirementsStateChange PowerRequirementsAreNotMet;
    event HandlePowerRequirementsStateChange PowerCannotBeBoughtMore;
    event HandlePowerRequirementsStateChange PowerCannotBeUnbought;
    event HandlePlanNoLongerRelevant PlanNoLongerRelevant;
}
