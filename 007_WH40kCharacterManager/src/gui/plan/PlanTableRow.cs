/*
 * Shows one plan as a table row with its description, priority spinner, XP cost and action
 * buttons, and forwards user actions to its PlanRowViewModel. The view model's enable requests
 * switch the Perform button and the requirements icon together. Priority edits are written back to
 * the plan and followed by a sort request. Performing a plan disposes the row, which also disposes
 * the view model.
 */
using System;
using System.Windows.Forms;
using GuiBaseClasses;
using WH40kCharacterManager.gui.plan.requirements;
using WH40kCharacterManager.viewModel.plans;

namespace WH40kCharacterManager.gui.plan;

public sealed partial class PlanTableRow : UserControl {
    public PlanTableRow(PlanRowViewModel viewModel) {
        InitializeComponent();
        _mainPanel.CellPaint += GuiUtils.TableLayoutColumnPaintEventHandler;
        _viewModel           =  viewModel;
        string requirementsText   = _viewModel.RequirementsText;
        // A blank requirements text gets a manager that never attaches an icon.
        IRequirementsToolTipManager requirementsToolTipManager = !string.IsNullOrWhiteSpace(requirementsText) 
            ? new StandardRequirementsToolTipManager(requirementsText) 
            : new EmptyRequirementsToolTipManager();
        _requirementsToolTipManager = requirementsToolTipManager;
        _viewModel.PerformButtonEnableChangeRequested += HandlePerformButtonEnableChange;
        
        _descriptionLabel.Text          =  Plan.ToString() ?? string.Empty;
        // Plan.Priority must lie in the spinner's 1 to 5 range, or setting Value throws.
        _prioritySpinbox.Value          =  Plan.Priority;
        _xpLabel.Text                   =  Plan.Xp.ToString();
        _descriptionToolTip.ToolTipIcon =  ToolTipIcon.Info;
        _descriptionToolTip.IsBalloon   =  true;
        _descriptionToolTip.ShowAlways  =  true;
        _descriptionToolTip.AutoPopDelay = 30000; 
        _descriptionToolTip.SetToolTip(_descriptionLabel, Plan.Comment);

        // This is subscribed only after the initial value is set, so loading the plan's priority
        // does not write it back or trigger a resort.
        _prioritySpinbox.ValueChanged += PrioritySpinboxValueChanged;
    }

    private void PerformButtonClick(object? sender, EventArgs e) {
        _viewModel.PerformPlan();
        _viewModel.NotifyPlanSortRequested();
        // The sort request is made before the row disposes itself, so the plan list is refreshed
        // first.
        Dispose();
    }

    private void RemoveButtonClick(object? sender, EventArgs e) {
        _viewModel.NotifyPlanRemovalRequested();
    }

    private CharacterManagementData.data.plans.IPlan Plan => _viewModel.Plan;
    
    private void PrioritySpinboxValueChanged(object? _, EventArgs e) {
        // The spinner's decimal value is truncated to the plan's integer priority.
        Plan.Priority = (int) _prioritySpinbox.Value;
        _viewModel.NotifyPlanSortRequested();
    }

    public void HandlePerformButtonEnableChange(bool shouldBeEnabled)
    {
        _performButton.Enabled = shouldBeEnabled;
        _requirementsToolTipManager.AttachRequirementsToolTipIfExists(_descriptionLabel, shouldBeEnabled);
    }

    private void CommentButtonClick(object? sender, EventArgs e) {
        EditCommentDialog editCommentDialog = new(Plan);
        editCommentDialog.ShowDialog();
        // The dialog may have changed Plan.Comment, so the tooltip is refreshed afterwards.
        _descriptionToolTip.SetToolTip(_descriptionLabel, Plan.Comment);
    }

    private readonly ToolTip _descriptionToolTip = new();
    private readonly PlanRowViewModel _viewModel;
    private readonly IRequirementsToolTipManager _requirementsToolTipManager;

    public override string ToString() => Plan.ToString();

    protected override void Dispose(bool disposing) {
        // The view model is disposed even when disposing is false.
        _viewModel.Dispose();
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
