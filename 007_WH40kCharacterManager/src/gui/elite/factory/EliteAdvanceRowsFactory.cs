/*
 * Builds one fixed-width row of controls for each elite advance open to the current character's
 * creation type. Every row is tied to its own EliteAdvanceRowViewModel. The row's buy button and
 * rating field call into the view model. The view model's RowNeedsRefresh event redraws the row's
 * controls from its State. All rows of one call share one state factory and one tooltip.
 */
using CharacterManagementData.logic.elite;
using GuiBaseClasses;
using WH40kCharacterManager.error;
using WH40kCharacterManager.infrastructure.events;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.elite.state;
using WH40kCharacterManager.viewModel.elite;

namespace WH40kCharacterManager.gui.elite.factory;

/// <summary>A row per elite advance of the character's creation type: its name, XP cost, buy button and rating.</summary>
public sealed class EliteAdvanceRowsFactory : IEliteAdvanceRowsFactory
{
    /// <summary>
    /// Absolute widths in pixels for the four columns, in the order the controls are added: name,
    /// XP cost, buy button, rating. A new column needs a width here.
    /// </summary>
    private static readonly float[] ColumnWidths = [220F, 80F, 80F, 80F];

    private readonly CharacterContext _characterContext;
    private readonly ICharacterChangeHandler _characterChangeHandler;
    private readonly ICharacterDependentComponentsUpdateEventNotifier _characterDependentComponentsUpdateEventNotifier;
    private readonly IUnexpectedExceptionHandler _unexpectedExceptionHandler;

    public EliteAdvanceRowsFactory(CharacterContext characterContext, ICharacterChangeHandler characterChangeHandler,
        ICharacterDependentComponentsUpdateEventNotifier characterDependentComponentsUpdateEventNotifier,
        IUnexpectedExceptionHandler unexpectedExceptionHandler)
    {
        _characterContext = characterContext;
        _characterChangeHandler = characterChangeHandler;
        _characterDependentComponentsUpdateEventNotifier = characterDependentComponentsUpdateEventNotifier;
        _unexpectedExceptionHandler = unexpectedExceptionHandler;
    }

    public IEnumerable<Control> GetEliteAdvanceRows()
    {
        var character = _characterContext.CurrentCharacter;
        var requirementsDataSource = _characterContext.RequirementsDataSource;
        // One state factory is shared by every row of this call, built around the current
        // character and its requirements data.
        EliteAdvanceStateFactory stateFactory = new(_characterChangeHandler, requirementsDataSource, character);
        // A single tooltip instance serves the name labels of all rows.
        ToolTip descriptionToolTip = ToolTipUtils.GetDescriptionToolTip();

        // ToList builds every advance, view model and row at once, so the rows and their event
        // subscriptions exist before the panel adds them.
        return EliteAdvance.GetAvailableEliteAdvancesPerCreationType(character.CreationType)
            .Select(type => EliteAdvance.CreateNewAdvance(type, requirementsDataSource, _characterContext.CurrentCreationType.PsykerFactory))
            .Select(advance => GetRow(new EliteAdvanceRowViewModel(advance, character, requirementsDataSource, stateFactory,
                _characterContext.EliteAdvanceChoiceResolver, _characterChangeHandler, _characterContext.CharacterChangeEventManager,
                _characterDependentComponentsUpdateEventNotifier),
                descriptionToolTip))
            .ToList();
    }

    /// <summary>
    /// The view model is the only source of the row's enabled, text, visibility and rating values.
    /// Refresh copies them into the controls.
    /// </summary>
    private Control GetRow(EliteAdvanceRowViewModel viewModel, ToolTip descriptionToolTip)
    {
        TableLayoutPanel row = new() { ColumnCount = ColumnWidths.Length, RowCount = 1, AutoSize = true, Dock = DockStyle.Top };
        foreach (float width in ColumnWidths)
        {
            row.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, width));
        }

        Label nameLabel = GuiUtils.GetLeftAnchorLabel(viewModel.Name);
        descriptionToolTip.SetToolTip(nameLabel, ToolTipUtils.PrepareToolTipText(viewModel.Description));
        Button buyButton = new() { Text = "Buy", AutoSize = true, Font = ResourceManager.StandardFont };
        NumericUpDown ratingUpDown = new() { Width = 50, Anchor = AnchorStyles.Left };
        // The four controls fill the four columns left to right, in the same order as
        // ColumnWidths.
        row.Controls.AddRange([nameLabel, GuiUtils.GetLeftAnchorLabel($"{viewModel.XpCost} XP"), buyButton, ratingUpDown]);

        // Setting Minimum, Maximum or Value inside Refresh can raise ValueChanged. The flag stops
        // that from being sent back to the view model as a rating change made by the user.
        bool refreshing = false;
        void Refresh()
        {
            refreshing = true;
            buyButton.Enabled = viewModel.State.EnabledToBuy;
            buyButton.Text = viewModel.State.AlreadyBought ? "Bought" : "Buy";
            ratingUpDown.Enabled = viewModel.State.EnabledToChangeRating;
            // The rating field is shown only for an advance that has a rating and is already
            // bought. A bought advance with no rating shows only "Bought".
            ratingUpDown.Visible = viewModel.HasRating && viewModel.State.AlreadyBought;
            if (viewModel.State.AlreadyBought && viewModel.HasRating)
            {
                ratingUpDown.Minimum = viewModel.State.MinimumRating;
                ratingUpDown.Maximum = viewModel.State.MaximumRating;
                // Value is set after its bounds, because NumericUpDown throws when Value lies
                // outside Minimum to Maximum.
                ratingUpDown.Value = viewModel.State.CurrentRating;
            }

            refreshing = false;
        }

        // The handler is async void. Catching here routes any failure of BuyAsync to the
        // unexpected exception handler, so the UI thread does not crash.
        buyButton.Click += async (_, _) =>
        {
            try
            {
                await viewModel.BuyAsync();
            }
            catch (Exception e)
            {
                await _unexpectedExceptionHandler.HandleAsync(e);
            }
        };
        ratingUpDown.ValueChanged += (_, _) =>
        {
            if (!refreshing)
                viewModel.ChangeRating((int)ratingUpDown.Value);
        };
        // From here on the view model decides when the row redraws itself, for example after a
        // purchase.
        viewModel.RowNeedsRefresh += Refresh;
        // Draws the row once so it starts out matching the advance's current state.
        Refresh();
        return row;
    }
}
