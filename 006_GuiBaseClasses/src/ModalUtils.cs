/*
 * Shows a blocking message box with only an OK button and an error or information icon; the box's
 * result is ignored.
 */
using System.Windows.Forms;

namespace GuiBaseClasses;

public static class ModalUtils
{
    public static void ShowErrorMessage(string message, string title)
        => MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);

    public static void ShowSuccessMessage(string message, string title)
        => MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
}
