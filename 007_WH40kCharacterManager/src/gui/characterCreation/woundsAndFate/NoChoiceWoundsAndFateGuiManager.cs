/*
 * Shows fixed wounds and fate values as one label, with no choice for the user to make.
 */
using CharacterManagementData.logic.creation;
using GuiBaseClasses;

using System.Windows.Forms;

namespace WH40kCharacterManager.gui.characterCreation.woundsAndFate
{

public sealed class NoChoiceWoundsAndFateGuiManager : IWoundsAndFateGuiManager
{
    public NoChoiceWoundsAndFateGuiManager(int wounds, int fate)
    {
        Wounds = wounds;
        Fate = fate;

        Control = GuiUtils.GetNoneAnchorLabel($"Wounds: {wounds}, Fate Points: {fate}");
    }
    public int Wounds { get; }
    public int Fate { get; }
    /// <summary>
    /// Never assigned, so it is always false.
    /// </summary>
    public bool IsRandom { get; }
    public Control Control { get; }
    public void SetAdditionalWoundsModifier(int modifier)
    {
        // Always throws, so callers must not pass a wounds modifier to this manager.
        throw new System.InvalidOperationException("Invalid attempt to set additional wounds modifier");
    }
    /// <summary>
    /// Left empty on purpose, because this manager has no source choice button to check.
    /// </summary>
    public void SetSourceChoiceButtonChecked(bool isRandom)
    {

    }
}
}
