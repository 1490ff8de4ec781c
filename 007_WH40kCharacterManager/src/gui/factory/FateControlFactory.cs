using GuiBaseClasses;

namespace WH40kCharacterManager.gui.factory;

/// <summary>Gives a field in which the fate points can be changed (its Text is the number).</summary>
public sealed class FateControlFactory : IFateControlFactory
{
    public Control GetFateControl(int fateValue) => new NumericUpDown
    {
        Minimum = 0,
        Maximum = 99,
        Value = fateValue,
        Width = 50,
        Anchor = AnchorStyles.Left,
        Font = ResourceManager.StandardFont
    };
}
