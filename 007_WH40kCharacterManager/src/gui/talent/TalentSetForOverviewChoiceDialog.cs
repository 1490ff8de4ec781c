using System.Windows.Forms;
using CharacterData.logic.talentSet;
using GuiBaseClasses;
using WH40kCharacterManager.gui.talent.factory;
using WH40kCharacterManager.viewModel.talents;

namespace WH40kCharacterManager.gui.talent;

/// <summary>A window choosing a talent set and showing the overview of its talents (filters, sorting, pages).</summary>
public sealed class TalentSetForOverviewChoiceDialog : Form
{
    private readonly TalentSetForOverviewChoiceViewModel _viewModel;
    private readonly ITalentOverviewPanelFactory _panelFactory;
    private readonly ComboBox _talentSetComboBox;
    private readonly Panel _overviewHost;

    public TalentSetForOverviewChoiceDialog(TalentSetForOverviewChoiceViewModel viewModel, ITalentOverviewPanelFactory panelFactory)
    {
        _viewModel = viewModel;
        _panelFactory = panelFactory;
        Text = "Talents overview";
        Font = ResourceManager.StandardFont;
        MinimizeBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        ClientSize = new Size(710, 400);

        _talentSetComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 300, Dock = DockStyle.Top };
        _talentSetComboBox.Items.AddRange(viewModel.TalentSets.Cast<object>().ToArray());
        _overviewHost = new Panel { Dock = DockStyle.Fill };
        Controls.Add(_overviewHost);
        Controls.Add(_talentSetComboBox);
        _talentSetComboBox.SelectedIndexChanged += HandleTalentSetChanged;
        Load += (_, _) => KeepWithinWorkingArea(); // where Mono places it when shown without an owner
        _talentSetComboBox.SelectedIndex = 0;
    }

    private async void HandleTalentSetChanged(object? sender, EventArgs e)
    {
        var talentSet = (TalentSet)_talentSetComboBox.SelectedItem;
        var talents = await _viewModel.GetTalentsAsync(talentSet);
        if (talentSet != _talentSetComboBox.SelectedItem)
            return;

        foreach (Control oldPanel in _overviewHost.Controls.Cast<Control>().ToList())
            oldPanel.Dispose();
        var overviewPanel = _panelFactory.GetPanel(talents, _viewModel.AptitudeNames);
        overviewPanel.Dock = DockStyle.Fill;
        overviewPanel.Visible = false; // shown once added, so that Mono lays out its filter groups' scroll bars as for the first one
        _overviewHost.Controls.Add(overviewPanel);
        overviewPanel.Visible = true;
        // the dialog stays within the screen's working area and scrolls to what doesn't fit
        MaximumSize = Screen.FromControl(this).WorkingArea.Size;
        AutoScrollMinSize = new Size(overviewPanel.MinimumSize.Width, _talentSetComboBox.Height + overviewPanel.MinimumSize.Height);
        ClientSize = AutoScrollMinSize;
        if (ClientSize.Height < AutoScrollMinSize.Height) // capped: room for the vertical scroll bar, so none sideways
            Width += SystemInformation.VerticalScrollBarWidth;
        KeepWithinWorkingArea();
    }

    private void KeepWithinWorkingArea()
    {
        Rectangle workingArea = Screen.FromControl(this).WorkingArea;
        Location = new Point(Math.Max(workingArea.Left, Math.Min(Left, workingArea.Right - Width)),
            Math.Max(workingArea.Top, Math.Min(Top, workingArea.Bottom - Height)));
    }
}
