/*
 * Adapts a choice panel to the wounds and fate manager interface. Each property and setter
 * forwards to the panel built from the given creation source, and the panel itself is exposed as
 * the control.
 */
using CharacterManagementData.logic.creation;

using System.Windows.Forms;

namespace WH40kCharacterManager.gui.characterCreation.woundsAndFate
{

public sealed class WoundsAndFateGuiManagerWithChoice : IWoundsAndFateGuiManager
{
    private readonly WoundsAndFatePointsChoicePanel _panel;

    public WoundsAndFateGuiManagerWithChoice(WoundsAndFateCreationSource creationSource)
    {
        _panel = new WoundsAndFatePointsChoicePanel(creationSource);
    }

    /// <summary>
    /// These are read from the panel on each access, so they follow the user's current choice
    /// rather than a stored copy.
    /// </summary>
    public int Wounds => _panel.Wounds;
    public int Fate => _panel.FatePoints;
    public bool IsRandom => _panel.IsRandom;
    public Control Control => _panel;
    public void SetAdditionalWoundsModifier(int modifier)
    {
        _panel.SetWoundsModifier(modifier);
    }
    public void SetSourceChoiceButtonChecked(bool isRandom)
    {
        _panel.SetSourceChoiceButtonChecked(isRandom);
    }
}

}
