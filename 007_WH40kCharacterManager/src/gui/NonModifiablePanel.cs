/*
 * Shows a character's summary (XP spent, aptitudes, wounds, fate, traits), followed by each
 * creation step's control, in one two-column table. The constructor fills the designer's fixed
 * rows, then appends dynamic rows below them and subscribes RefreshView to the view model's
 * refresh request. Fate is the only editable value, and its text edits flow back to the view
 * model.
 */
using GuiBaseClasses;

using WH40kCharacterManager.data.dto.trait;
using WH40kCharacterManager.gui.characterCreation;
using WH40kCharacterManager.gui.factory;
using WH40kCharacterManager.viewModel;

namespace WH40kCharacterManager.gui {
    public sealed partial class NonModifiablePanel : MainPanelBase {

        /// <summary>
        /// Row of the designer's "Fate points:" header. The fate control goes in column 1 of this
        /// row, and the dynamic rows follow from row 5.
        /// </summary>
        private const int AdditionalControlsOffset = 4;

        private readonly Control _fateControl;
        private readonly IReadOnlyList<Label> _traitLabels;
        private readonly ToolTip _descriptionToolTip;
        private readonly NonModifiableViewModel _viewModel;

        public NonModifiablePanel(
            IFateControlFactory fateControlFactory,
            NonModifiableViewModel viewModel
        ) {
            InitializeComponent();

            _viewModel = viewModel;
            // The view model triggers RefreshView, so XP, wounds and trait names are redrawn
            // without rebuilding the panel.
            _viewModel.PanelMayNeedRefreshRequested += this.RefreshView;

            _fateControl = fateControlFactory.GetFateControl(_viewModel.Fate);
            _fateControl.TextChanged += HandleFateChanged;
            _aptitudeLabel.Text = _viewModel.CharacterAptitudesCommaSeparated;
            _descriptionToolTip = ToolTipUtils.GetDescriptionToolTip();
            UpdateXpSpentAndWounds();

            int nextControlOffset = AdditionalControlsOffset;

            _tableLayoutPanel.Controls.Add(_fateControl, 1, nextControlOffset++);

            int numberOfTraits = _viewModel.CharacterTraitSummarySource.TraitsCount;
            if (numberOfTraits == 0) {
                // No labels are kept, so RefreshView updates nothing, and "None" sits beside the
                // "Traits:" header in row 5.
                _traitLabels = Array.Empty<Label>();

                var noneLabel = GuiUtils.GetLeftAnchorLabel("None");
                _tableLayoutPanel.Controls.Add(noneLabel, 1, nextControlOffset++);
            } else {
                var traitSummaries = _viewModel.CharacterTraitSummarySource.GetTraitSummaries();
                // Skips row 5, which holds the "Traits:" header, so each trait gets its own
                // full-width row: with two traits they take rows 6 and 7 and creation steps begin
                // at row 8.
                nextControlOffset++;
                // ToList runs the lambda at once, so the captured offset has moved past every
                // trait before the creation steps are placed.
                _traitLabels = traitSummaries.Select(ts => {
                    return CreateTraitLabelAndAddToLayout(ts, nextControlOffset++);
                }).ToList();
            }

            // add creation steps
            foreach (var step in _viewModel.CreationSteps.Select(s => s.GetStepControl())) {
                AddControlToLayour(step, nextControlOffset++);
            }
        }

        private void HandleFateChanged(object? sender, EventArgs e) {
            _viewModel.Fate = int.Parse(_fateControl.Text);
        }

        private Label CreateTraitLabelAndAddToLayout(
            CharacterTraitSummary traitSummary,
            int traitRowOffset
        ) {
            Label traitLabel = GuiUtils.GetLeftAnchorLabel(traitSummary.FullName);
            traitLabel.Margin = new Padding(0, 3, 0, 3);

            AddControlToLayour(traitLabel, traitRowOffset);

            _descriptionToolTip.SetToolTip(traitLabel, ToolTipUtils.PrepareToolTipText(traitSummary.Description));

            return traitLabel;
        }

        /// <summary>
        /// Each call appends an auto-sized row style, so the table grows one row per added control.
        /// </summary>
        private void AddControlToLayour(Control control, int offset) {
            // create another row and place the control
            _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _tableLayoutPanel.Controls.Add(control, 0, offset);
            // span across both columns
            _tableLayoutPanel.SetColumnSpan(control, 2);
        }

        public void RefreshView() {
            UpdateXpSpentAndWounds();

            IReadOnlyList<CharacterTraitSummary> traits = _viewModel.CharacterTraitSummarySource.GetTraitSummaries();
            // Label i is matched to summary i, so this relies on the summaries keeping the count
            // and order they had at construction.
            for (int i = 0; i < _traitLabels.Count; i++) {
                _traitLabels[i].Text = traits[i].FullName;
            }
        }

        private void UpdateXpSpentAndWounds() {
            xpSpentLine.Text = _viewModel.XpSpent.ToString();
            _woundsLabel.Text = _viewModel.GetCharacterWounds().ToString();
        }
    }
}
