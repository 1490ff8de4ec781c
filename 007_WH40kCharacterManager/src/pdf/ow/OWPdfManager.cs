/*
 * Sets up a character PDF manager whose default sheet file is Only_War_PC_Sheet.pdf and whose text
 * field and checkbox handlers are the OW variants.
 */
using CharacterData.data.dto.character.interfaces.characteristic;
using CharacterData.data.dto.character.interfaces.skill;
using CharacterDataPdfCreation.pdf;
using CharacterDataPdfCreation.pdf.ow;
using CharacterDataPdfCreationGui.pdf;

namespace WH40kCharacterManager.pdf.ow;

public sealed class OWPdfManager : CharacterPdfManager
{
    protected override string DefaultSourceFileName { get; } = "Only_War_PC_Sheet.pdf";

    public OWPdfManager(IPdfManagerBaseConfiguration config) : base(config.WarningAndErrorHandler,
        config.Character, config.ChosenSourceFileName)
    {
        // This runs after the base constructor, so both handlers get PdfSkillManager as the base
        // left it.
        TextFieldHandler = new OWPdfTextFieldHandlerWithCreationSteps(config, PdfSkillManager);
        CheckboxHandler = new OWPdfCheckboxHandler(config.Character, PdfSkillManager);
    }
}
