/*
 * Callback signature that hands over a UserControl to show as a new creation panel.
 */
using System.Windows.Forms;

namespace WH40kCharacterManager.gui.characterCreation.events;

public delegate void HandleNewCreationPanelRequested(UserControl controlPanel);
