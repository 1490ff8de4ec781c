/*
 * Extends the generic manager with one text-entry manager per speciality element. Their rows are
 * added below the choice rows. Their errors are appended to the base errors, and their elements to
 * the gathered result. Their completion events feed the same relay as the choice managers.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CharacterData.data;
using CharacterManagementData.logic.common;
using WH40kCharacterManager.gui.common.choice;
using WH40kCharacterManager.gui.common.text;

namespace WH40kCharacterManager.gui.common;

public sealed class SpecialistElementsToReceiveGuiManager<Element>
	: ElementsToReceiveGuiManager<Element, SpecialistElementTextProvider<Element>,
		SpecialistChoiceControlFactory<Element>, SpecialistElementsToReceiveManager<Element>>
	where Element : IElementWithEditableSpeciality
{
	private readonly IReadOnlyList<SpecialistControlManager<Element>> _specialistControlManagers;

	public SpecialistElementsToReceiveGuiManager(SpecialistElementsToReceiveManager<Element> elementsForStepManager) : base(elementsForStepManager)
	{
		// Created once in the constructor; the returned list keeps the subscriptions alive for the
		// manager's lifetime.
		_specialistControlManagers = ElementsManager.SpecialityElements.Select(e =>
				{
					SpecialistControlManager<Element> manager = new(e);
					manager.ChoiceMayBeCompleted += HandleChoiceMayBeCompleted;
					return manager;
				}
			).ToList();
	}

	public override IEnumerable<string> ChoiceErrors =>
		base.ChoiceErrors.Concat(_specialistControlManagers.SelectMany(static m => m.ChoiceErrors));

	/// <summary>
	/// Each call to GetSpecialityElement writes the current textbox text into its element before it
	/// is returned.
	/// </summary>
	protected override IEnumerable<Element> GatherAllElements() =>
		base.GatherAllElements().Concat(_specialistControlManagers.Select(static m => m.GetSpecialityElement()));

	protected override void HandleAdditionalElements(TableLayoutPanel elementsPanel)
	{
		foreach (var manager in _specialistControlManagers)
		{
			// Each speciality control gets its own auto-sized row in the single-column table.
			elementsPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			elementsPanel.Controls.Add(manager.SpecialistElementControl);
		}
	}
}
