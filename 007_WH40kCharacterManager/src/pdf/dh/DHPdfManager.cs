/*
 * Sets up a character PDF manager whose default sheet file is Dark_Heresy_PC_Sheet.pdf and whose
 * text field and checkbox handlers are the DH variants.
 */
using CharacterData.data.dto.character.interfaces.characteristic;
using CharacterData.data.dto.character.interfaces.skill;
using CharacterDataPdfCreation.pdf;
using CharacterDataPdfCreation.pdf.dh;
using CharacterDataPdfCreationGui.pdf;

namespace WH40kCharacterManager.pdf.dh;

public sealed class DHPdfManager : CharacterPdfManager
{
    protected override string DefaultSourceFileName { get; } = "Dark_Heresy_PC_Sheet.pdf";

    public DHPdfManager(IPdfManagerBaseConfiguration configuration) : base(configuration.WarningAndErrorHandler,
        configuration.Character, configuration.ChosenSourceFileName)
    {
        // This runs after the base constructor, so both handlers get PdfSkillManager as the base
        // left it.
        TextFieldHandler = new DHPdfTextFieldHandlerWithCreationSteps(configuration, PdfSkillManager);
        CheckboxHandler = new DHPdfCheckboxHandler(configuration.Character, PdfSkillManager);
    }
}
