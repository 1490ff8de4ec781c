/*
 * Callback signature that passes a SummaryPanel that is to be set up.
 */
using WH40kCharacterManager.gui.characterCreation.common;

namespace WH40kCharacterManager.gui.characterCreation.events;

public delegate void HandleSetupSummaryPanelRequested(SummaryPanel panel);
