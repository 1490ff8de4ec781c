/*
 * Shows one repeatable power as a table row and turns spin box edits into count changes on the row
 * view model. The constructor fills the labels and spin box bounds from the view model, picks the
 * starting row state, subscribes to publisher and view-model events, calls Initialize, and only
 * then hooks ValueChanged, so values set during setup are not sent back as user changes.
 * Requirement and XP events move the spin box maximum down to the current count or back up to 99.
 * Dispose removes the publisher handlers and disposes the view model and tooltip.
 */
using System;
using System.Windows.Forms;
using GuiBaseClasses;
using WH40kCharacterManager.gui.power.state;
using WH40kCharacterManager.gui.requirements;
using WH40kCharacterManager.logic.power.events;
using WH40kCharacterManager.viewModel.power;

namespace WH40kCharacterManager.gui.power;

/// <summary>A power that can be bought many times: its spin box says how many times it is bought.</summary>
public sealed partial class MultiplePowerTableRow : UserControl
{
    /// <summary>
    /// Upper bound of the spin box whenever buying is allowed; HandleRequirementsAreMet restores it
    /// after the bound was pinned.
    /// </summary>
    private const int MaximumHowMany = 99;

    private readonly PowerRowViewModel _viewModel;
    private readonly IPowerEventPublisher _powerEventPublisher;
    private readonly IRequirementsProvider _requirementsProvider;
    private readonly ToolTip _descriptionToolTip = ToolTipUtils.GetDescriptionToolTip();
    private IPowerRowState _rowState;

    public MultiplePowerTableRow(PowerRowViewModel viewModel, IRequirementsProviderFactory requirementsProviderFactory,
        IPowerEventPublisher powerEventPublisher)
    {
        InitializeComponent();
        _mainPanel.CellPaint += GuiUtils.TableLayoutColumnPaintEventHandler;
        _viewModel = viewModel;
        _powerEventPublisher = powerEventPublisher;

        _nameLabel.Text = _viewModel.Name;
        _disciplineLabel.Text = _viewModel.Discipline;
        _descriptionLabel.Text = _viewModel.BriefDescription;
        _xpLabel.Text = _viewModel.Xp.ToString();
        _howManySpinbox.Maximum = MaximumHowMany;
        // Maximum and Minimum are set before Value because NumericUpDown throws when Value falls
        // outside Minimum..Maximum; a saved count above 99 or below the minimum would throw here.
        _howManySpinbox.Minimum = _viewModel.MinimumHowMany;
        _howManySpinbox.Value = _viewModel.HowMany;
        _descriptionToolTip.SetToolTip(_nameLabel, ToolTipUtils.PrepareToolTipText(_viewModel.FullDescription));
        _requirementsProvider = requirementsProviderFactory.GetRequirementsProvider(_nameLabel, _viewModel.RequirementsText);
        // Example: minimum 2 and count 2 start in the cannot-be-unbought state, count 3 in the
        // can-be-unbought state. Unlike the single row there is no minimum-above-zero check, so
        // minimum 0 with count 0 also starts locked.
        _rowState = _viewModel.HowMany == _viewModel.MinimumHowMany
            ? new PowerCannotBeUnboughtState(_viewModel.MinimumHowMany, _viewModel.Name)
            : new PowerCanBeUnboughtState(_viewModel.MinimumHowMany, _viewModel.Name);

        _powerEventPublisher.PowerRequirementsAreMet += HandleRequirementsAreMet;
        _powerEventPublisher.PowerRequirementsAreNotMet += HandleRequirementsAreNotMet;
        _powerEventPublisher.PowerCannotBeBoughtMore += HandleCannotBeBoughtMore;
        _viewModel.PlanUsed += HandlePlanUsed;
        _viewModel.AdjustPlanButtonRequested += HandleAdjustPlanButtonRequest;
        _viewModel.Initialize();
        // Called once directly so the plan button matches the view model before any adjust request
        // arrives.
        HandleAdjustPlanButtonRequest();
        _howManySpinbox.ValueChanged += HowManySpinboxValueChanged;
    }

    public override string ToString() => _viewModel.Name;

    private void HowManySpinboxValueChanged(object? sender, EventArgs e)
    {
        int howMany = (int)_howManySpinbox.Value;
        _viewModel.ChangeHowMany(howMany);
        // The view model gets the new count first; the state then replaces itself with whatever
        // state it returns for that count.
        _rowState = _rowState.HandleHowManyChanged(howMany);
    }

    private void PlanButtonClick(object? sender, EventArgs e) => _viewModel.AddPlan();

    /// <summary>
    /// Setting Value raises ValueChanged, so a used plan goes through HowManySpinboxValueChanged
    /// like a user increment: count 2 becomes 3 via ChangeHowMany.
    /// </summary>
    private void HandlePlanUsed() => _howManySpinbox.Value = _viewModel.HowMany + 1;

    private void HandleAdjustPlanButtonRequest() => _planButton.Enabled = _viewModel.IsPlanAvailable;

    private void HandleRequirementsAreMet()
    {
        _howManySpinbox.Maximum = MaximumHowMany;
        _requirementsProvider.HandleRequirementsAreMet();
    }

    private void HandleRequirementsAreNotMet()
    {
        // The maximum is pinned to the current count: with count 3 and minimum 1 the spin box
        // still allows 1 to 3, but nothing higher.
        _howManySpinbox.Maximum = _howManySpinbox.Value;
        _rowState.HandleRequirementsNotMet();
        _requirementsProvider.HandleRequirementsAreNotMet();
    }

    // not enough XP for one more: it can still be unbought down to its minimum
    private void HandleCannotBeBoughtMore() => _howManySpinbox.Maximum = _howManySpinbox.Value;

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // The publisher can outlive this row, so the three handlers added in the constructor
            // are removed here.
            _powerEventPublisher.PowerRequirementsAreMet -= HandleRequirementsAreMet;
            _powerEventPublisher.PowerRequirementsAreNotMet -= HandleRequirementsAreNotMet;
            _powerEventPublisher.PowerCannotBeBoughtMore -= HandleCannotBeBoughtMore;
            _viewModel.Dispose();
            _descriptionToolTip.Dispose();
            components?.Dispose();
        }
        base.Dispose(disposing);
    }
}
