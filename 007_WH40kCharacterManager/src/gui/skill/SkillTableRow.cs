/*
 * A row control for one skill. Its labels come from the view model, and the rank check box panel
 * passed in is placed in column 2 of a four-column layout. The plan button's Enabled follows the
 * view model's AdjustPlanButtonRequested event, and clicking it adds a plan. The row's colour is
 * set by whoever creates the row, and its layout is built in code in InitializeComponent.
 */
using GuiBaseClasses;
using WH40kCharacterManager.viewModel.skills;

namespace WH40kCharacterManager.gui.skill;

/// <summary>A skill of the skills tab: its name, aptitudes, rank check boxes and the button that plans the next rank.</summary>
public sealed class SkillTableRow : UserControl
{
    private readonly SkillRowViewModel _viewModel;

    public SkillTableRow(SkillRowViewModel viewModel, SkillCheckboxes upgradePanel, Color rowColor)
    {
        InitializeComponent();
        _viewModel = viewModel;
        BackColor = rowColor;
        _nameLabel.Text = _viewModel.Label;
        _aptitudesLabel.Text = _viewModel.Aptitudes;
        // Column 2 is the 110-pixel cell between the aptitudes and the plan button, left empty by
        // InitializeComponent.
        _mainPanel.Controls.Add(upgradePanel, 2, 0);
        _mainPanel.CellPaint += GuiUtils.TableLayoutColumnPaintEventHandler;
        _viewModel.AdjustPlanButtonRequested += HandleAdjustPlanButtonRequest;
        // Called once directly so the button starts in the right state before any request arrives.
        HandleAdjustPlanButtonRequest();
    }

    private void HandleAdjustPlanButtonRequest() => _planButton.Enabled = _viewModel.IsPlanButtonEnabled;

    private void PlanButtonClick(object? sender, EventArgs e) => _viewModel.AddPlan();

    public override string ToString() => _viewModel.Label;

    #region Component Designer generated code

    private System.ComponentModel.IContainer? components = null;
    private TableLayoutPanel _mainPanel;
    private Label _nameLabel;
    private Label _aptitudesLabel;
    private Button _planButton;

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Removes the only view-model subscription this row made.
            _viewModel.AdjustPlanButtonRequested -= HandleAdjustPlanButtonRequest;
            components?.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The column widths 250 + 220 + 110 + 100 add up to 680, the width of both panel and control,
    /// in one row 30 pixels high.
    /// </summary>
    private void InitializeComponent()
    {
        _mainPanel = new TableLayoutPanel();
        _nameLabel = new Label();
        _aptitudesLabel = new Label();
        _planButton = new Button();
        _mainPanel.SuspendLayout();
        SuspendLayout();
        // 
        // _mainPanel
        // 
        _mainPanel.ColumnCount = 4;
        _mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
        _mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
        _mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
        _mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
        _mainPanel.Controls.Add(_nameLabel, 0, 0);
        _mainPanel.Controls.Add(_aptitudesLabel, 1, 0);
        _mainPanel.Controls.Add(_planButton, 3, 0);
        _mainPanel.Dock = DockStyle.Fill;
        _mainPanel.Name = "_mainPanel";
        _mainPanel.RowCount = 1;
        _mainPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
        _mainPanel.Size = new Size(680, 30);
        // 
        // _nameLabel
        // 
        _nameLabel.Anchor = AnchorStyles.Left;
        _nameLabel.AutoSize = true;
        _nameLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 238);
        _nameLabel.Name = "_nameLabel";
        // 
        // _aptitudesLabel
        // 
        _aptitudesLabel.Anchor = AnchorStyles.Left;
        _aptitudesLabel.AutoSize = true;
        _aptitudesLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 238);
        _aptitudesLabel.Name = "_aptitudesLabel";
        // 
        // _planButton
        // 
        _planButton.Anchor = AnchorStyles.None;
        _planButton.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 238);
        _planButton.Name = "_planButton";
        _planButton.Size = new Size(75, 23);
        _planButton.Text = "Plan";
        _planButton.UseVisualStyleBackColor = true;
        _planButton.Click += PlanButtonClick;
        // 
        // SkillTableRow
        // 
        AutoScaleMode = AutoScaleMode.None;
        Controls.Add(_mainPanel);
        Name = "SkillTableRow";
        Size = new Size(680, 30);
        _mainPanel.ResumeLayout(false);
        _mainPanel.PerformLayout();
        ResumeLayout(false);
    }

    #endregion
}
