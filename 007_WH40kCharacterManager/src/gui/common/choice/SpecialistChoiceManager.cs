/*
 * Wraps another choice manager and adds a speciality text box under its panel. Completion events
 * from the inner manager and edits in the box are both raised again with this object as the
 * sender, so listeners recheck errors either way. The speciality error is added only when a chosen
 * element needs a speciality and the box is blank. When the chosen elements are read, the trimmed
 * text is written into those elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CharacterData.data;

namespace WH40kCharacterManager.gui.common.choice;

/// <summary>
/// Wraps a choice control with a text box below it for the speciality of a chosen element whose speciality the user gives.
/// </summary>
public sealed class SpecialistChoiceManager<Element> : IChoiceControlManager<Element>
    where Element : IElementWithEditableSpeciality
{
    private const string SpecialityError = "Provide the speciality of the chosen element.";

    private readonly IChoiceControlManager<Element> _choiceManager;
    private readonly TextBox _specialityTextbox = new() { Dock = DockStyle.Fill };

    public SpecialistChoiceManager(IChoiceControlManager<Element> choiceManager)
    {
        _choiceManager = choiceManager;
        ElementSetPanel = new TableLayoutPanel { ColumnCount = 1, RowCount = 2, AutoSize = true, Dock = DockStyle.Fill };
        ElementSetPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        ElementSetPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        ElementSetPanel.Controls.Add(choiceManager.ElementSetPanel, 0, 0);
        ElementSetPanel.Controls.Add(_specialityTextbox, 0, 1);
        _choiceManager.ChoiceMayBeCompleted += (_, e) => ChoiceMayBeCompleted?.Invoke(this, e);
        _specialityTextbox.TextChanged += (_, e) => ChoiceMayBeCompleted?.Invoke(this, e);
    }

    public TableLayoutPanel ElementSetPanel { get; }

    public event EventHandler? ChoiceMayBeCompleted;

    /// <summary>
    /// The speciality error is appended, so the inner manager's errors are kept.
    /// </summary>
    public IEnumerable<string> ChoiceErrors =>
        IsSpecialityMissing() ? _choiceManager.ChoiceErrors.Append(SpecialityError) : _choiceManager.ChoiceErrors;

    /// <summary>
    /// This is an iterator: specialities are written only while the result is enumerated, and again
    /// on each enumeration.
    /// </summary>
    public IEnumerable<Element> GetChosenElements()
    {
        foreach (var element in _choiceManager.GetChosenElements())
        {
            if (element.HasEditableSpeciality)
            {
                // Elements without an editable speciality pass through unchanged; a typed "  Lore
                // " is stored as "Lore".
                element.Speciality = _specialityTextbox.Text.Trim();
            }
            yield return element;
        }
    }

    private bool IsSpecialityMissing() =>
        string.IsNullOrWhiteSpace(_specialityTextbox.Text) && _choiceManager.GetChosenElements().Any(e => e.HasEditableSpeciality);
}
