using System.Windows.Forms;

namespace GuiBaseClasses.dialog;

/// <summary>A small window saying the program is busy; it shows itself when made and closes when disposed.</summary>
public sealed class WaitDialog : Form
{
    public WaitDialog()
    {
        Text = "Please wait";
        FormBorderStyle = FormBorderStyle.FixedDialog;
        ControlBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        ClientSize = new System.Drawing.Size(260, 60);
        Controls.Add(new Label
        {
            Text = "Please wait...",
            Dock = DockStyle.Fill,
            TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
            Font = ResourceManager.StandardFont
        });
        UseWaitCursor = true;
        Show();
        Refresh();
    }
}
