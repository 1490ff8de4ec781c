/*
 * Shows a skill's rank as four checkboxes in a row, where box i stands for rank i+1, and keeps
 * them in step with a view model. The constructor ticks and locks boxes for the starting rank
 * before hooking click handling. Clicks enable only the neighbouring boxes that may change next,
 * and publisher and plan events enable or tick the box at the current rank.
 */
using System;
using System.Linq;
using System.Collections.Immutable;
using System.Windows.Forms;
using WH40kCharacterManager.logic.skill.events;
using WH40kCharacterManager.viewModel.skills;

namespace WH40kCharacterManager.gui.skill;

public sealed partial class SkillCheckboxes : UserControl
{
    public SkillCheckboxes(int currentRank, SkillCheckboxesViewModel viewModel,
        ISkillUpgradeEventPublisher upgradeEventPublisher)
    {
        InitializeComponent();

        _viewModel = viewModel;
        _upgradeEventPublisher = upgradeEventPublisher;
        
        _upgradeEventPublisher.UpgradeAvailabilityUpdateRequested += HandleFirstUncheckedCheckboxEnableChange;
        _viewModel.PlanUsed += HandleUpdateFromPlan;
        
        _checkboxes = new[] { _firstCheckbox, _secondCheckbox, _thirdCheckbox, _fourthCheckbox }.ToImmutableList();

        // For rank 2, boxes 0 and 1 are ticked but only box 0 is locked, so the top ticked box can
        // still be unticked.
        if (currentRank > 0)
        {
            foreach (var checkBox in _checkboxes.Take(currentRank - 1))
            {
                checkBox.Checked = true;
                checkBox.Enabled = false;
            }

            _checkboxes[currentRank - 1].Checked = true;
        }

        // Attached only after the initial ticks, so those ticks never reach the view model.
        foreach (var checkBox in _checkboxes)
        {
            checkBox.CheckedChanged += HandleCheckboxPressed;
        }

        if (MinimumRank > 0)
        {
            _checkboxes[MinimumRank - 1].Enabled = false;
        }

        // The count 4 - rank - 1 leaves the box just past the current rank enabled: for rank 2
        // only box 3 is disabled, and for rank 4 the count is negative and TakeLast returns
        // nothing.
        foreach (var checkBox in _checkboxes.TakeLast(_checkboxes.Count - currentRank - 1))
        {
            checkBox.Enabled = false;
        }
        
        _viewModel.Initialize();
    }

    private void HandleFirstUncheckedCheckboxEnableChange(bool shouldBeEnabled)
    {
        _checkboxes[CurrentRank].Enabled = shouldBeEnabled;
    }

    private void HandleCheckboxPressed(object checkboxPressed, EventArgs e)
    {
        var index = _checkboxes.IndexOf(checkboxPressed as CheckBox);
        var isChecked = _checkboxes[index].Checked;
        // Ticking box 1 with minimum rank 0 locks box 0 and enables box 2, and unticking reverses
        // both.
        if (MinimumRank < index)
        {
            _checkboxes[index - 1].Enabled = !isChecked;
        }

        if (LastPossibleRankIndex > index)
        {
            _checkboxes[index + 1].Enabled = isChecked;   
        }
        
        _viewModel.HandleCheckboxPressed(index, isChecked);
    }

    private void HandleUpdateFromPlan()
    {
        _checkboxes[CurrentRank].Checked = true;
    }
}
