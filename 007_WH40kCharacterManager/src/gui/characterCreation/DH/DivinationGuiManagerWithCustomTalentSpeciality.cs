/*
 * Adds a required talent speciality text box to the divination step GUI. Each edit rebuilds the
 * error list, which is empty once the text is non-blank, and signals that the choice may be
 * complete. ApplyChanges copies the text into the divination before the base class applies it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.logic.creation.step;
using GuiBaseClasses;
using WH40kCharacterManager.logic.divination;
using Control = System.Windows.Forms.Control;

namespace WH40kCharacterManager.gui.characterCreation.DH;

public sealed class DivinationGuiManagerWithCustomTalentSpeciality : DivinationGuiManager
{
    private const string SpecialityError = "Provide speciality for the talent";

    private readonly TextBox _specialityBox;

    /// <summary>
    /// Starts with the error so an untouched box blocks completion until text is typed.
    /// </summary>
    private IReadOnlyCollection<string> _specialityErrors = new[] { SpecialityError };

    public DivinationGuiManagerWithCustomTalentSpeciality(CommonCreationStepChoicesSet divination,
        DivinationChoiceContext divinationChoiceContext) : base(divination, divinationChoiceContext)
    {
        _specialityBox = new TextBox{
            Width = 150,
            Anchor = AnchorStyles.None,
            Font = ResourceManager.StandardFont
        };
        _specialityBox.TextChanged += HandleSpecialityTextChanged;
    }

    public override ChosenCreationStageOutput ApplyChanges()
    {
        // Set before base.ApplyChanges so the base output includes the speciality.
        Divination.AlternativeCharacteristicModifierForTalent.PrimaryUpdate.Speciality = _specialityBox.Text;
        return base.ApplyChanges();
    }

    public override IEnumerable<string> ChoiceErrors => _specialityErrors;

    private void HandleSpecialityTextChanged(object sender, EventArgs e)
    {
        // Whitespace-only text such as "  " counts as missing and keeps the error.
        _specialityErrors = !string.IsNullOrWhiteSpace(_specialityBox.Text) ? Array.Empty<string>() : new[] { SpecialityError };
        TriggerChoiceMayBeCompleted();
    }

    protected override Control GetNewDivinationControl()
    {
        var newControl = new TableLayoutPanel();

        var label = GetDescriptionLabel();
        newControl.Controls.Add(label);
        newControl.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        // Column 0, row 1 places the box below the description label.
        newControl.Controls.Add(_specialityBox, 0, 1);

        return newControl;
    }
}
