/*
 * Manages the wounds and fate control. It exposes the current wounds, fate and whether they are
 * random, and it accepts an extra wounds modifier and a toggle for the source choice.
 */
using System.Windows.Forms;

namespace WH40kCharacterManager.gui.characterCreation.woundsAndFate;

public interface IWoundsAndFateGuiManager
{
    public int Wounds { get; }

    public int Fate { get; }

    public bool IsRandom { get; }

    public Control Control { get; }

    public void SetAdditionalWoundsModifier(int modifier);

    public void SetSourceChoiceButtonChecked(bool isRandom);
}
