/*
 * Talent event publisher with four parameterless events: requirements met, requirements not met,
 * no further buying and no unbuying. The plan-relevance delegate is declared here as well.
 */
namespace WH40kCharacterManager.logic.talent.events;

public delegate void HandleTalentRequirementsStateChange();
public delegate void HandlePlanNoLongerRelevant();

public interface ITalentEventPublisher
{
    event HandleTalentRequirementsStateChange TalentRequirementsAreMet;
    event HandleTalentRequirementsStateChange TalentRequirementsAreNotMet;
    event HandleTalentRequirementsStateChange TalentCannotBeBoughtMore;
    event HandleTalentRequirementsStateChange TalentCannotBeUnbought;
}
