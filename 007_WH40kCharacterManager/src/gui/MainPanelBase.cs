namespace WH40kCharacterManager.gui;

/// <summary>
/// Base type for panels; it adds no members to UserControl.
/// </summary>
public class MainPanelBase : UserControl
{
}
