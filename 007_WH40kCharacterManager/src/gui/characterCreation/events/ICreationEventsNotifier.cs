/*
 * Receiving side of the creation events. Each of its five methods matches one delegate of
 * ICreationEventsPublisher in name and arguments, from panel requests through to finishing or
 * abandoning creation.
 */
using System.Windows.Forms;
using CharacterManagementData.data.dto.character;
using WH40kCharacterManager.gui.characterCreation.common;

namespace WH40kCharacterManager.gui.characterCreation.events;

public interface ICreationEventsNotifier
{
    void HandleNewCreationPanelRequested(UserControl controlPanel);
    void HandleSetupSummaryPanelRequested(SummaryPanel panel);
    void HandleCreationTypeReset();
    void HandleCharacterCreationFinished(CreatedCharacter character);
    void HandleCreationTypeChoiceAbandoned();
}
