/*
 * Exposes the five creation events, one for each delegate type in this namespace. They cover panel
 * requests, creation type reset, finished creation and an abandoned creation type choice.
 */
namespace WH40kCharacterManager.gui.characterCreation.events;

public interface ICreationEventsPublisher
{
    event HandleNewCreationPanelRequested NewCreationPanelRequested; 
    event HandleSetupSummaryPanelRequested SetupSummaryPanelRequested;
    event HandleCreationTypeReset CreationTypeReset;
    event HandleCharacterCreationFinished CharacterCreationFinished;
    event HandleCreationTypeChoiceAbandoned CreationTypeChoiceAbandoned;
}
