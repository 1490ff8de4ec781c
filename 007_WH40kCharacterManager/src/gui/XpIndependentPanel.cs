/*
 * Edits values through XpIndependentViewModel. Two number boxes write corruption and insanity to
 * the view model as their values change. Three add buttons hand it the picked mutation, the picked
 * malignancy or the typed disorder. After each addition the three lists and both pickers are
 * rebuilt from the view model, so what is offered next follows what the character already has.
 */
using CharacterData.data.dto;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.mutation;
using WH40kCharacterManager.viewModel;

namespace WH40kCharacterManager.gui;

/// <summary>What changes without spending XP: corruption, insanity, mutations, malignancies and disorders.</summary>
public sealed partial class XpIndependentPanel : MainPanelBase
{
    private readonly XpIndependentViewModel _viewModel;

    public XpIndependentPanel(XpIndependentViewModel viewModel)
    {
        InitializeComponent();

        _viewModel = viewModel;
        // The boxes get the view model's values before the handlers below are attached, so this
        // first fill writes nothing back; a value outside a box's Minimum to Maximum range throws
        // here.
        _corruptionUpDown.Value = _viewModel.Corruption;
        _insanityUpDown.Value = _viewModel.Insanity;
        _corruptionUpDown.ValueChanged += (_, _) => _viewModel.Corruption = (int)_corruptionUpDown.Value;
        _insanityUpDown.ValueChanged += (_, _) => _viewModel.Insanity = (int)_insanityUpDown.Value;
        // Mono's NumericUpDown drops an edit that changes its text only once and takes a typed number only when left (a menu
        // click, as Save, doesn't leave it): take the text as it changes
        foreach (NumericUpDown upDown in new[] { _corruptionUpDown, _insanityUpDown })
            upDown.TextChanged += (_, _) =>
            {
                // Text that isn't a whole number, such as an empty box or a lone minus sign, is
                // left alone. A number past the range is clamped: with a Maximum of 100, a typed
                // 250 becomes 100. Setting Value then raises the ValueChanged handler above.
                if (int.TryParse(upDown.Text, out int typed))
                    upDown.Value = Math.Max(upDown.Minimum, Math.Min(upDown.Maximum, typed));
            };
        _addMutationButton.Click += (_, _) => AddMutation();
        _addMalignancyButton.Click += (_, _) => AddMalignancy();
        _addDisorderButton.Click += (_, _) => AddDisorder();

        RefreshLists();
    }

    private void AddMutation()
    {
        // SelectedItem is null when the picker is empty, so the button then does nothing.
        if (_mutationComboBox.SelectedItem is StandaloneMutation mutation)
        {
            _viewModel.HandleChosenMutation(mutation);
            // a mutation may change the characteristics, talents, traits and corruption
            _corruptionUpDown.Value = _viewModel.Corruption;
            RefreshLists();
            _viewModel.RequestCharacterDependentComponentsRecreation();
        }
    }

    private void AddMalignancy()
    {
        if (_malignancyComboBox.SelectedItem is StandaloneMalignancy malignancy)
        {
            _viewModel.AddMalignancy(new ExtendedCharacterMalignancy(malignancy));
            RefreshLists();
        }
    }

    private void AddDisorder()
    {
        // Whitespace-only text adds nothing; the disorder name is stored trimmed.
        if (!string.IsNullOrWhiteSpace(_disorderTextBox.Text))
        {
            _viewModel.AddDisorder(new Disorder(_disorderTextBox.Text.Trim()));
            _disorderTextBox.Clear();
            RefreshLists();
        }
    }

    private void RefreshLists()
    {
        FillListBox(_mutationsListBox, _viewModel.Mutations.Select(m => m.Name));
        FillListBox(_malignanciesListBox, _viewModel.Malignancies.Select(m => m.Name));
        FillListBox(_disordersListBox, _viewModel.Disorders.Select(d => d.Name));
        FillComboBox(_mutationComboBox, _viewModel.GetPossibleMutations());
        FillComboBox(_malignancyComboBox, _viewModel.GetPossibleMalignancies());
    }

    private static void FillListBox(ListBox listBox, IEnumerable<string> names)
    {
        listBox.Items.Clear();
        // AddRange takes an object array, hence the cast.
        listBox.Items.AddRange(names.Cast<object>().ToArray());
    }

    private static void FillComboBox(ComboBox comboBox, IEnumerable<object> elements)
    {
        comboBox.Items.Clear();
        comboBox.Items.AddRange(elements.ToArray());
        // Only a non-empty picker gets a selection; an empty one keeps SelectedItem null, which
        // the add methods check for.
        if (comboBox.Items.Count > 0)
        {
            comboBox.SelectedIndex = 0;
        }
    }
}
