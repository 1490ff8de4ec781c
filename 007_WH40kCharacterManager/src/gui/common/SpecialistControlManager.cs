/*
 * Manages one element whose speciality must be typed in by the user. Each text change recomputes
 * ChoiceErrors and raises ChoiceMayBeCompleted. GetSpecialityElement later copies the typed text
 * onto the element.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CharacterData.data;
using GuiBaseClasses;

namespace WH40kCharacterManager.gui.common;

public sealed partial class SpecialistControlManager<Element> where Element : IElementWithEditableSpeciality
{
	private readonly Element _specialistElement;

	private readonly string _specialityError;

	private readonly TextBox _specialityTextbox;

	private Control _specialistElementControl;

	public event EventHandler ChoiceMayBeCompleted;

	public Control SpecialistElementControl => _specialistElementControl ?? (_specialistElementControl = GetSpecialistElementControl());

	public IEnumerable<string> ChoiceErrors { get; private set; }


	private void HandleSpecialityTextChanged(object sender, EventArgs e)
	{
		// Whitespace-only text counts as empty, so "   " still reports the speciality error.
		ChoiceErrors = string.IsNullOrWhiteSpace(_specialityTextbox.Text) ? [_specialityError] : Array.Empty<string>();
		ChoiceMayBeCompleted?.Invoke(this, EventArgs.Empty);
	}


	public bool CheckSpeciality() => !string.IsNullOrWhiteSpace(_specialityTextbox.Text);

	public Element GetSpecialityElement()
	{
		// Mutates the stored element itself, so every call returns the same instance carrying the
		// latest text.
		_specialistElement.Speciality = _specialityTextbox.Text;
		return _specialistElement;
	}
}
