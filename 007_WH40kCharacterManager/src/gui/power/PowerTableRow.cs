/*
 * Shows a power that is bought at most once as a table row whose check box stands for a count of 0
 * or 1. Setup follows the repeatable row: labels and check box are filled from the view model, the
 * starting state is picked, events are subscribed, Initialize is called, and CheckedChanged is
 * hooked last so the initial Checked value is not sent back as a change. Publisher events enable
 * or disable the check box and tell the requirements provider to show, mark or hide the
 * requirements.
 */
using System;
using System.Windows.Forms;
using GuiBaseClasses;
using WH40kCharacterManager.gui.power.state;
using WH40kCharacterManager.gui.requirements;
using WH40kCharacterManager.logic.power.events;
using WH40kCharacterManager.viewModel.power;

namespace WH40kCharacterManager.gui.power;

/// <summary>A power that is bought once: its check box buys and unbuys it.</summary>
public sealed partial class PowerTableRow : UserControl
{
    private readonly PowerRowViewModel _viewModel;
    private readonly IPowerEventPublisher _powerEventPublisher;
    private readonly IRequirementsProvider _requirementsProvider;
    private readonly ToolTip _descriptionToolTip = ToolTipUtils.GetDescriptionToolTip();
    private IPowerRowState _rowState;

    public PowerTableRow(PowerRowViewModel viewModel, IRequirementsProviderFactory requirementsProviderFactory,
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
        // Any positive count shows as checked.
        _boughtCheckbox.Checked = _viewModel.HowMany > 0;
        _descriptionToolTip.SetToolTip(_nameLabel, ToolTipUtils.PrepareToolTipText(_viewModel.FullDescription));
        _requirementsProvider = requirementsProviderFactory.GetRequirementsProvider(_nameLabel, _viewModel.RequirementsText);
        // The minimum-above-zero guard keeps an unbought power with minimum 0 unlocked, since 0 ==
        // 0 would otherwise lock it. Minimum 1 with count 1 starts in the cannot-be-unbought
        // state.
        _rowState = _viewModel.HowMany == _viewModel.MinimumHowMany && _viewModel.MinimumHowMany > 0
            ? new PowerCannotBeUnboughtState(_viewModel.MinimumHowMany, _viewModel.Name)
            : new PowerCanBeUnboughtState(_viewModel.MinimumHowMany, _viewModel.Name);

        _powerEventPublisher.PowerRequirementsAreMet += HandleRequirementsAreMet;
        _powerEventPublisher.PowerRequirementsAreNotMet += HandleRequirementsAreNotMet;
        _powerEventPublisher.PowerCannotBeBoughtMore += HandleCannotBeBoughtMore;
        _powerEventPublisher.PowerCannotBeUnbought += HandleCannotBeUnbought;
        _viewModel.PlanUsed += HandlePlanUsed;
        _viewModel.AdjustPlanButtonRequested += HandleAdjustPlanButtonRequest;
        _viewModel.Initialize();
        HandleAdjustPlanButtonRequest();
        _boughtCheckbox.CheckedChanged += BoughtCheckboxCheckedChanged;
    }

    public override string ToString() => _viewModel.Name;

    private void BoughtCheckboxCheckedChanged(object? sender, EventArgs e)
    {
        // Checked maps to a count of 1 and unchecked to 0.
        int howMany = _boughtCheckbox.Checked ? 1 : 0;
        _viewModel.ChangeHowMany(howMany);
        _rowState = _rowState.HandleHowManyChanged(howMany);
    }

    private void PlanButtonClick(object? sender, EventArgs e) => _viewModel.AddPlan();

    /// <summary>
    /// Setting Checked raises CheckedChanged only if the value actually changes, so a used plan
    /// buys the power through BoughtCheckboxCheckedChanged; on an already checked box nothing
    /// fires.
    /// </summary>
    private void HandlePlanUsed() => _boughtCheckbox.Checked = true;

    private void HandleAdjustPlanButtonRequest() => _planButton.Enabled = _viewModel.IsPlanAvailable;

    private void HandleRequirementsAreMet()
    {
        _boughtCheckbox.Enabled = true;
        _requirementsProvider.HandleRequirementsAreMet();
    }

    private void HandleRequirementsAreNotMet()
    {
        // The check box is disabled in both directions, and the row state is told as well.
        _boughtCheckbox.Enabled = false;
        _rowState.HandleRequirementsNotMet();
        _requirementsProvider.HandleRequirementsAreNotMet();
    }

    // a bought power: the check box stays enabled to unbuy it
    private void HandleCannotBeBoughtMore()
    {
        _boughtCheckbox.Enabled = true;
        _requirementsProvider.HandleRequirementsShouldBeHidden();
    }

    /// <summary>
    /// A disabled box keeps a locked bought power checked; requirements are hidden just as in
    /// HandleCannotBeBoughtMore.
    /// </summary>
    private void HandleCannotBeUnbought()
    {
        _boughtCheckbox.Enabled = false;
        _requirementsProvider.HandleRequirementsShouldBeHidden();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // The four publisher handlers removed here match the four subscriptions made in the
            // constructor.
            _powerEventPublisher.PowerRequirementsAreMet -= HandleRequirementsAreMet;
            _powerEventPublisher.PowerRequirementsAreNotMet -= HandleRequirementsAreNotMet;
            _powerEventPublisher.PowerCannotBeBoughtMore -= HandleCannotBeBoughtMore;
            _powerEventPublisher.PowerCannotBeUnbought -= HandleCannotBeUnbought;
            _viewModel.Dispose();
            _descriptionToolTip.Dispose();
            components?.Dispose();
        }
        base.Dispose(disposing);
    }
}
