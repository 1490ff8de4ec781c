/*
 * Builds one four-column row per characteristic of the character. A characteristic with no first
 * aptitude gets only its name and value. Every other one gets its own change-event manager and
 * change handler, the name, value and check-box controls, and a Plan button when plans are shown.
 * The handler's plan-sort requests go to the shared plan events, and disposing a row disposes its
 * handler and event manager.
 */
using CharacterManagementData.logic.characteristics;
using GuiBaseClasses;
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.logic.characteristics.change.events;
using WH40kCharacterManager.logic.plan;

namespace WH40kCharacterManager.gui.characteristic.factory;

/// <summary>A row per characteristic of the character: its controls and a button planning its next upgrade.</summary>
public sealed class CharacteristicRowsFactory : ICharacteristicRowsFactory
{
    /// <summary>
    /// Widths in pixels of the name, value, check-box and Plan columns; their count sets each row's
    /// column count.
    /// </summary>
    private static readonly float[] ColumnWidths = [150F, 50F, 150F, 80F];

    private readonly Character _character;
    private readonly ICharacteristicRowCostAndRequirementsManager _rowCostAndRequirementsManager;
    private readonly IPlanManager _planManager;
    private readonly IPlanEventManager _planEventManager;

    public CharacteristicRowsFactory(Character character, ICharacteristicRowCostAndRequirementsManager rowCostAndRequirementsManager,
        IPlanManager planManager, IPlanEventManager planEventManager)
    {
        _character = character;
        _rowCostAndRequirementsManager = rowCostAndRequirementsManager;
        _planManager = planManager;
        _planEventManager = planEventManager;
    }

    public IEnumerable<Control> GetCharacteristicRows()
    {
        // One XP manager gives the upgrade costs for every row.
        CharacteristicXpManager xpManager = new(_character);
        // ToList runs the selector at once, so rows, handlers and subscriptions are created during
        // this call, not on a later enumeration.
        return _character.Characteristics.Select(characteristic =>
        {
            TableLayoutPanel row = new() { ColumnCount = ColumnWidths.Length, RowCount = 1, AutoSize = true, Dock = DockStyle.Top };
            foreach (float width in ColumnWidths)
            {
                row.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, width));
            }

            if (characteristic.FirstAptitude is null)
            {
                // a characteristic without aptitudes (Influence) is not raised with XP
                row.Controls.Add(GuiUtils.GetLeftAnchorLabel(characteristic.Name));
                row.Controls.Add(GuiUtils.GetLeftAnchorLabel(characteristic.Value.ToString()));
                // The cast makes the lambda's result type Control, matching the other branch's
                // return.
                return (Control)row;
            }

            int[] upgradeXpCosts = xpManager.GetUpgradeXpCosts(characteristic);
            CharacteristicChangeEventsManager eventsManager = new();
            var changeHandler = _rowCostAndRequirementsManager.CharacteristicChangeHandlerFactory
                .GetHandler(eventsManager, upgradeXpCosts, characteristic);
            // Forwards this handler's sort requests to the plan event manager that all rows share.
            changeHandler.PlansSortRequested += _planEventManager.NotifyPlanSortRequested;

            row.Controls.AddRange(_rowCostAndRequirementsManager.GetCharacteristicControlsFactory(upgradeXpCosts)
                .GetCharacteristicControls(characteristic, eventsManager).ToArray());

            if (_planManager.ShowPlansTab)
            {
                Button planButton = new() { Text = "Plan", AutoSize = true, Font = ResourceManager.StandardFont,
                    Enabled = changeHandler.ShouldPlanAdditionBeEnabled };
                // The new plan gets one more than the current count: with 3 plans, the number
                // passed is 4.
                planButton.Click += (_, _) => changeHandler.HandleNewPlanRequested(_planManager.Plans.Count + 1);
                // ShouldPlanAdditionBeEnabled is read again each time the handler asks, so the
                // button follows changes in plan availability.
                changeHandler.AdjustPlanAdditionAvailabilityRequested += () => planButton.Enabled = changeHandler.ShouldPlanAdditionBeEnabled;
                row.Controls.Add(planButton);
            }

            // The handler and the event manager live as long as the row; disposing the row
            // disposes both.
            row.Disposed += (_, _) =>
            {
                changeHandler.Dispose();
                eventsManager.Dispose();
            };
            return row;
        }).ToList();
    }
}
