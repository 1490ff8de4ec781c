/*
 * Handles the skill checkboxes and specialist skill text boxes of a PDF form, returning a bool for
 * each widget.
 */
using Spire.Pdf.Widget;

namespace CharacterDataPdfCreation.pdf;

public interface IPdfSkillCheckboxManager
{
    bool TryToHandleStandardSkillCheckbox( PdfCheckBoxWidgetFieldWidget checkboxFieldToCheck );
    
    bool TryToHandleSpecialistSkillCheckbox( PdfCheckBoxWidgetFieldWidget checkboxFieldToCheck );
    
    bool TryToHandleSpecialistSkillTextbox( PdfTextBoxFieldWidget textBoxFieldToCheck );
}
