/*
 * Shows one talent as a five-column row and keeps its buy control and plan button enabled
 * according to the events of the talent's publisher and of its view model. The protected
 * constructor lays out the row, fills the labels from the view model, subscribes, initializes the
 * view model and adjusts the controls. The public constructor passes a check box, so such a row
 * counts zero or one purchase. Subclasses pass another control and override ChosenHowMany,
 * ShowHowMany and AdjustBuyControl to count more. Each user choice clears both blocking flags,
 * hands the count to the view model and asks for the plans to be resorted.
 */
using WH40kCharacterManager.gui.requirements;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.logic.talent.events;
using WH40kCharacterManager.viewModel.talents;

namespace WH40kCharacterManager.gui.talent;

/// <summary>A talent bought once: its name (description as tool tip, requirements icon), aptitudes, XP cost,
/// the check box that buys it and the button that plans it.</summary>
public class TalentTableRow : UserControl
{
    private readonly CharacterTalentRowViewModel _viewModel;
    private readonly Control _buyControl;
    private readonly ITalentEventPublisher _talentEventPublisher;
    private readonly IRequirementsProvider _requirementsProvider;
    private readonly ToolTip _descriptionToolTip = GuiBaseClasses.ToolTipUtils.GetDescriptionToolTip();
    /// <summary>
    /// Both flags start true. The publisher's events set them to false, and each choice made in the
    /// buy control sets both back to true.
    /// </summary>
    private bool _canBeBought = true;
    private bool _canBeUnbought = true;

    public event HandlePlansSortRequest? PlanSortRequested;

    public TalentTableRow(CharacterTalentRowViewModel viewModel, IRequirementsProviderFactory requirementsProviderFactory,
        ITalentEventPublisher talentEventPublisher, Color rowColor)
        : this(viewModel, requirementsProviderFactory, talentEventPublisher, rowColor,
            new CheckBox { Anchor = AnchorStyles.None, AutoSize = true, Name = "_boughtCheckbox" })
    {
        ((CheckBox)_buyControl).CheckedChanged += (_, _) => HandleHowManyChosen();
    }

    /// <summary>A row whose <paramref name="buyControl"/> (in the fourth column) chooses how many times the talent is bought.</summary>
    protected TalentTableRow(CharacterTalentRowViewModel viewModel, IRequirementsProviderFactory requirementsProviderFactory,
        ITalentEventPublisher talentEventPublisher, Color rowColor, Control buyControl)
    {
        InitializeComponent();
        _viewModel = viewModel;
        _buyControl = buyControl;
        // The buy control fills the fourth column (index 3), which InitializeComponent leaves
        // empty.
        _mainPanel.Controls.Add(_buyControl, 3, 0);
        _talentEventPublisher = talentEventPublisher;
        BackColor = rowColor;
        _nameLabel.Text = _viewModel.Label;
        _aptitudesLabel.Text = _viewModel.Aptitudes;
        _costLabel.Text = _viewModel.XpCost.ToString();
        _descriptionToolTip.SetToolTip(_nameLabel, _viewModel.Description);
        // With the default check box, CheckedChanged is only subscribed after this constructor
        // returns, so showing the saved count here does not report a choice back to the view
        // model.
        ShowHowMany(_viewModel.HowMany);
        _requirementsProvider = requirementsProviderFactory.GetRequirementsProvider(_nameLabel, _viewModel.RequirementsText);
        // A row without requirements text hides its requirements indicator from the start.
        if (string.IsNullOrWhiteSpace(_viewModel.RequirementsText))
        {
            _requirementsProvider.HandleRequirementsShouldBeHidden();
        }

        _mainPanel.CellPaint += GuiBaseClasses.GuiUtils.TableLayoutColumnPaintEventHandler;
        _talentEventPublisher.TalentRequirementsAreMet += HandleRequirementsAreMet;
        _talentEventPublisher.TalentRequirementsAreNotMet += HandleRequirementsAreNotMet;
        _talentEventPublisher.TalentCannotBeBoughtMore += HandleCannotBeBoughtMore;
        _talentEventPublisher.TalentCannotBeUnbought += HandleCannotBeUnbought;
        _viewModel.AdjustPlanButtonRequested += HandleAdjustPlanButtonRequest;
        _viewModel.UpgradeFromPlanRequested += HandleUpgradeFromPlan;
        // The handlers are attached before Initialize, so any event raised while the view model
        // initializes already reaches this row.
        _viewModel.Initialize();
        AdjustControls();
    }

    private void HandleRequirementsAreMet()
    {
        _requirementsProvider.HandleRequirementsAreMet();
        _canBeBought = true;
        AdjustControls();
    }

    private void HandleRequirementsAreNotMet()
    {
        _requirementsProvider.HandleRequirementsAreNotMet();
        _canBeBought = false;
        AdjustControls();
    }

    /// <summary>
    /// Blocks buying only; whether the talent can be unbought still depends on _canBeUnbought.
    /// </summary>
    private void HandleCannotBeBoughtMore()
    {
        _requirementsProvider.HandleRequirementsShouldBeHidden();
        _canBeBought = false;
        AdjustControls();
    }

    /// <summary>
    /// Blocks unbuying only, and hides the requirements indicator, as HandleCannotBeBoughtMore
    /// does.
    /// </summary>
    private void HandleCannotBeUnbought()
    {
        _requirementsProvider.HandleRequirementsShouldBeHidden();
        _canBeUnbought = false;
        AdjustControls();
    }

    protected CharacterTalentRowViewModel ViewModel => _viewModel;

    protected Control BuyControl => _buyControl;

    protected virtual int ChosenHowMany => ((CheckBox)_buyControl).Checked ? 1 : 0;

    protected virtual void ShowHowMany(int howMany) => ((CheckBox)_buyControl).Checked = howMany > 0;

    protected virtual void AdjustBuyControl(bool canBeBought, bool canBeUnbought)
        => _buyControl.Enabled = ChosenHowMany > 0 ? canBeUnbought && _viewModel.MinimumHowMany == 0 : canBeBought;

    /// <summary>
    /// With the check box, setting Checked to true raises CheckedChanged if the box was unchecked,
    /// so an upgrade from a plan then goes through HandleHowManyChosen like a click.
    /// </summary>
    private void HandleUpgradeFromPlan() => ShowHowMany(_viewModel.HowMany + 1);

    private void HandleAdjustPlanButtonRequest() => AdjustControls();

    private void AdjustControls()
    {
        AdjustBuyControl(_canBeBought, _canBeUnbought);
        // The plan button depends only on the view model. AdjustPlanButtonRequested lets the view
        // model refresh it without any event from the publisher.
        _planButton.Enabled = _viewModel.IsPlanButtonEnabled;
    }

    protected void HandleHowManyChosen()
    {
        // The flags go back to true before the view model gets the new count, so only events
        // raised after this point can block the control again.
        _canBeBought = _canBeUnbought = true;
        _viewModel.HandleHowManyChanged(ChosenHowMany);
        // Raised after the view model has the new count, so a plan sort sees the updated purchase.
        PlanSortRequested?.Invoke();
        AdjustControls();
    }

    private void PlanButtonClick(object? sender, EventArgs e) => _viewModel.AddPlan();

    public override string ToString() => _viewModel.Label;

    #region Component Designer generated code

    private System.ComponentModel.IContainer? components = null;
    private TableLayoutPanel _mainPanel;
    private Label _nameLabel;
    private Label _aptitudesLabel;
    private Label _costLabel;
    private Button _planButton;

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Unsubscribing stops the publisher from holding the disposed row and calling it
            // later.
            _talentEventPublisher.TalentRequirementsAreMet -= HandleRequirementsAreMet;
            _talentEventPublisher.TalentRequirementsAreNotMet -= HandleRequirementsAreNotMet;
            _talentEventPublisher.TalentCannotBeBoughtMore -= HandleCannotBeBoughtMore;
            _talentEventPublisher.TalentCannotBeUnbought -= HandleCannotBeUnbought;
            _viewModel.Dispose();
            _descriptionToolTip.Dispose();
            components?.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        _mainPanel = new TableLayoutPanel();
        _nameLabel = new Label();
        _aptitudesLabel = new Label();
        _costLabel = new Label();
        _planButton = new Button();
        _mainPanel.SuspendLayout();
        SuspendLayout();
        // 
        // _mainPanel
        // 
        _mainPanel.ColumnCount = 5;
        _mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
        _mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
        _mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
        _mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
        _mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
        // Mono adds the requirements icon to the label's parent: in a panel of its own it is drawn beside the label
        _mainPanel.Controls.Add(new FlowLayoutPanel { Anchor = AnchorStyles.Left, AutoSize = true, Margin = Padding.Empty,
            Controls = { _nameLabel } }, 0, 0);
        _mainPanel.Controls.Add(_aptitudesLabel, 1, 0);
        _mainPanel.Controls.Add(_costLabel, 2, 0);
        _mainPanel.Controls.Add(_planButton, 4, 0);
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
        // _costLabel
        // 
        _costLabel.Anchor = AnchorStyles.None;
        _costLabel.AutoSize = true;
        _costLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 238);
        _costLabel.Name = "_costLabel";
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
        // TalentTableRow
        // 
        AutoScaleMode = AutoScaleMode.None;
        Controls.Add(_mainPanel);
        Name = "TalentTableRow";
        Size = new Size(680, 30);
        _mainPanel.ResumeLayout(false);
        _mainPanel.PerformLayout();
        ResumeLayout(false);
    }

    #endregion
}
