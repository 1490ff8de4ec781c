/*
 * Builds and drives one characteristic's row in a table layout: name, roll value and full value
 * with known bonuses. The roll column holds a read-only label and an editable spinbox in one flow
 * panel, showing only one at a time depending on whether the roll is random. User edits and random
 * rolls both write the roll into the creation manager, which also computes the full value. Both
 * roll controls start hidden and the full value starts empty, so callers must call
 * UpdateRollValueInUi and UpdateFullValueLabel after CreateAndAddToLayout.
 */
using CharacterManagementData.logic.characteristics.creation;
using GuiBaseClasses;
using System.Diagnostics.CodeAnalysis;

namespace WH40kCharacterManager.gui.characterCreation;

[SuppressMessage("Performance", "CA1861")]
public sealed class CharacteristicControls {
    private readonly CharacteristicCreationManager _creationManager;

    private readonly Label _nameLabel;
    private readonly Label _fullValueLabel = GuiUtils.GetNoneAnchorLabel(string.Empty);
    private readonly Label _rollValueLabel;
    private readonly NumericUpDown _rollValueSpinbox;

    private CharacteristicControls (CharacteristicCreationManager creationManager) {
        _creationManager = creationManager;

        _nameLabel = GuiUtils.GetNoneAnchorLabel(creationManager.CharacteristicName);
        _fullValueLabel.Dock = DockStyle.None;

        _rollValueLabel = GetRollControl<Label>();
        _rollValueSpinbox = GetRollControl<NumericUpDown>();
        _rollValueSpinbox.AutoSize = false; // Mono sizes an auto-sized NumericUpDown 20x4 px

        int minimumRollValue = _creationManager.MinimumRollValue;
        _rollValueSpinbox.Minimum = minimumRollValue;
        // The spinbox range runs from the manager's minimum roll up to 20.
        _rollValueSpinbox.Maximum = 20;
        _rollValueLabel.Text = minimumRollValue.ToString();
        _rollValueSpinbox.ValueChanged += HandleRollValueChangedByUser;
        // Mono's NumericUpDown drops an edit that changes its text only once (a selected number typed over): take the text on leaving
        _rollValueSpinbox.Leave += (_, _) => {
            if (int.TryParse(_rollValueSpinbox.Text, out int typed))
                _rollValueSpinbox.Value = Math.Max(_rollValueSpinbox.Minimum, Math.Min(_rollValueSpinbox.Maximum, typed));
        };
    }

    private static TControl GetRollControl<TControl> ()
        where TControl : Control, new() {
        var control = new TControl();

        control.Font = ResourceManager.StandardFont;
        control.Anchor = AnchorStyles.None;
        control.Dock = DockStyle.None;
        control.AutoSize = true;
        // Hidden until UpdateRollValueInUi picks which roll control to show.
        control.Visible = false;

        return control;
    }

    private void HandleRollValueChangedByUser (object sender, EventArgs e) {
        // The manager is updated first so the full value read next includes the edit.
        _creationManager.RollValue = (int)_rollValueSpinbox.Value;
        UpdateFullValueLabel();
    }

    public void UpdateRollValueInUi (bool isRandom) {
        // A random roll is shown read-only in the label; otherwise the spinbox lets the user set
        // it.
        Control controlToMakeVisible = isRandom ? _rollValueLabel : _rollValueSpinbox;
        Control controlToHide = isRandom ? _rollValueSpinbox : _rollValueLabel;

        controlToHide.Visible = false;

        controlToMakeVisible.Text = _creationManager.RollValue.ToString();
        controlToMakeVisible.Visible = true;
    }

    public void GenerateRandomValue () {
        _creationManager.GenerateRandomValue();
        // Only the label is refreshed here; the spinbox shows the new roll only after
        // UpdateRollValueInUi.
        _rollValueLabel.Text = _creationManager.RollValue.ToString();
        UpdateFullValueLabel();
    }

    public void UpdateFullValueLabel () {
        _fullValueLabel.Text = _creationManager.GetValueWithKnownBonuses().ToString();
    }

    public static CharacteristicControls CreateAndAddToLayout (TableLayoutControlCollection controlsInLayout, CharacteristicCreationManager creationManager, int row) {
        var toReturn = new CharacteristicControls(creationManager);

        // Column 0 holds the name, column 1 the roll cell, column 2 the full value.
        controlsInLayout.Add(toReturn._nameLabel, 0, row);
        var rollCell = new FlowLayoutPanel { AutoSize = true, Anchor = AnchorStyles.None };
        rollCell.Controls.AddRange([toReturn._rollValueLabel, toReturn._rollValueSpinbox]);
        controlsInLayout.Add(rollCell, 1, row);
        controlsInLayout.Add(toReturn._fullValueLabel, 2, row);

        return toReturn;
    }
}
