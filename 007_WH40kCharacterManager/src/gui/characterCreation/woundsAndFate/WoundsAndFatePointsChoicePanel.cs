/*
 * Lets the user get starting wounds and fate points either from the program's rolls or from dice
 * results typed in, and shows the outcome in a label. The radio buttons switch the mode. Random
 * mode rolls both values and locks the spin boxes. External mode unlocks the boxes and maps the
 * typed d10 through the homeworld's fate thresholds. Wounds also add a modifier set from outside,
 * and each change refreshes the label.
 */
using GuiBaseClasses;

namespace WH40kCharacterManager.gui.characterCreation.woundsAndFate;

/// <summary>
/// Wounds and fate points at creation: rolled by the program, or rolled outside it and typed in (a d5 for wounds,
/// a d10 for fate).
/// </summary>
public sealed class WoundsAndFatePointsChoicePanel : UserControl
{
    private readonly WoundsAndFateCreationSource _creationSource;
    private readonly RadioButton _randomButton = new() { Text = "Random", AutoSize = true, Font = ResourceManager.StandardFont };
    private readonly RadioButton _externalButton = new() { Text = "External", AutoSize = true, Font = ResourceManager.StandardFont };
    private readonly NumericUpDown _woundsRoll = new() { Minimum = 1, Maximum = 5, Font = ResourceManager.StandardFont };
    private readonly NumericUpDown _fateRoll = new() { Minimum = 1, Maximum = 10, Font = ResourceManager.StandardFont };
    private readonly Label _result = GuiUtils.GetLeftAnchorLabel(string.Empty);
    /// <summary>
    /// Added to the d5 roll: a roll of 3 with a modifier of 8 gives 11 wounds.
    /// </summary>
    private int _woundsModifier;
    /// <summary>
    /// Fate points of the last random roll. They are kept apart because random mode does not write
    /// to the d10 box, which keeps its old typed value.
    /// </summary>
    private int _randomFatePoints;

    public WoundsAndFatePointsChoicePanel(WoundsAndFateCreationSource creationSource)
    {
        _creationSource = creationSource;
        AutoSize = true;

        var layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, Dock = DockStyle.Fill };
        layout.Controls.Add(_randomButton, 0, 0);
        layout.Controls.Add(_externalButton, 1, 0);
        layout.Controls.Add(GuiUtils.GetLeftAnchorLabel("Wounds roll (d5):"), 0, 1);
        layout.Controls.Add(_woundsRoll, 1, 1);
        layout.Controls.Add(GuiUtils.GetLeftAnchorLabel("Fate roll (d10):"), 0, 2);
        layout.Controls.Add(_fateRoll, 1, 2);
        layout.Controls.Add(_result, 0, 3);
        layout.SetColumnSpan(_result, 2);
        Controls.Add(layout);

        // Only the random button is wired. Radio buttons in one container uncheck each other, so
        // this handler also fires when External is chosen, and it covers both modes. Each return
        // to Random rolls again.
        _randomButton.CheckedChanged += (_, _) => SetSourceChoiceButtonChecked(_randomButton.Checked);
        _woundsRoll.ValueChanged += (_, _) => UpdateResult();
        _fateRoll.ValueChanged += (_, _) => UpdateResult();
        // The panel opens in random mode, with rolled values and locked spin boxes.
        SetSourceChoiceButtonChecked(true);
    }

    public int Wounds => (int)_woundsRoll.Value + _woundsModifier;

    /// <summary>
    /// With thresholds [3, 10], a typed roll of 2 gives 0 fate points, 5 gives 1, and 10 gives 2.
    /// </summary>
    public int FatePoints => IsRandom ? _randomFatePoints : _creationSource.GetFatePointsForRoll((int)_fateRoll.Value);

    public bool IsRandom => _randomButton.Checked;

    /// <summary>
    /// The new modifier shows in the label at once.
    /// </summary>
    public void SetWoundsModifier(int modifier)
    {
        _woundsModifier = modifier;
        UpdateResult();
    }

    public void SetSourceChoiceButtonChecked(bool isRandom)
    {
        _randomButton.Checked = isRandom;
        _externalButton.Checked = !isRandom;
        // The spin boxes can be edited only in external mode.
        _woundsRoll.Enabled = _fateRoll.Enabled = !isRandom;
        if (isRandom)
        {
            _randomFatePoints = _creationSource.GetRandomFatePoints();
            // Setting the wounds box raises ValueChanged, which refreshes the label. The random
            // fate points are stored first, so that refresh already shows them. The explicit
            // refresh below covers a roll equal to the old value, which raises no event.
            _woundsRoll.Value = _creationSource.GetRandomWoundsRoll();
        }
        UpdateResult();
    }

    /// <summary>
    /// For example: "Wounds: +11, Fate Points: +2".
    /// </summary>
    private void UpdateResult() => _result.Text = $"Wounds: +{Wounds}, Fate Points: +{FatePoints}";
}
