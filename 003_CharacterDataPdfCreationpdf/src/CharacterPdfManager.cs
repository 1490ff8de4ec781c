/*
 * Fills a PDF character-sheet template from a character's data and passes the filled document to a
 * subclass, which builds the result. The constructor sorts the character's skills into a
 * PdfSkillManager. That manager can record specialist skill sets that are over their limit in the
 * shared warning handler. Saving stops early while such sets are recorded and warnings are not
 * omitted. Subclasses supply the default template name, set both field handlers and build the
 * result from the filled document.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CharacterData.data.dto.character.interfaces.skill;
using CharacterData.data.dto.skill;
using CharacterDataPdfCreation.exception;
using CharacterDataPdfCreation.pdf.handlers;
using Spire.Pdf;
using Spire.Pdf.Widget;

namespace CharacterDataPdfCreation.pdf;

public abstract class CharacterPdfManager< TCreationResult > where TCreationResult :
    CharacterSheetCreationResultBase, new()
{
    private readonly string _chosenFileName;

    protected CharacterPdfManager(
        IWarningAndErrorHandler                                                      warningHandler,
        ICharacterWithNamesAndReadableSkills< IReadOnlyCharacterSkillWithName > character,
        string                                                                   chosenSourceFileName )
    {
        // An empty or whitespace name makes saving use DefaultSourceFileName instead.
        _chosenFileName = chosenSourceFileName;

        WarningAndErrorHandler = warningHandler;
        PdfSkillManager        = new PdfSkillManager( warningHandler );

        PdfSkillManager.PrepareSkillsToCheck(
            character.Skills
        );
    }

    protected IWarningAndErrorHandler WarningAndErrorHandler { get; private set; }
    protected PdfSkillManager         PdfSkillManager        { get; }
    /// <summary>
    /// Both handlers must be set before saving, because every text box and checkbox widget in the
    /// form is passed to them.
    /// </summary>
    protected PdfTextFieldHandler     TextFieldHandler       { get; set; }
    protected PdfCheckboxHandler      CheckboxHandler        { get; set; }

    protected abstract string DefaultSourceFileName { get; }

    public Task< TCreationResult > SaveCharacterSheetAsync()
    {
        return Task.Run( SaveCharacterSheet );
    }

    public async Task< TCreationResult > SaveCharacterSheetAsync(
        IReadOnlyList< SpecialistSkillsPdfSet< string > > selectedSpecialistSkillSets )
    {
        return await Task.Run(
            () =>
            {
                // Applying the choices first removes the old over-limit sets from the warning
                // handler, so the check at the start of SaveCharacterSheet can then pass.
                PdfSkillManager.UpdateSpecialistSkillSetsWithUserChoices(
                    selectedSpecialistSkillSets
                );

                return SaveCharacterSheet();
            }
        );
    }

    public TCreationResult SaveCharacterSheet()
    {
        // In this case no template is loaded, and the result holds only the over-limit sets.
        if ( WarningAndErrorHandler.SkillSetsExceedingLimit.Any() && !WarningAndErrorHandler.OmitWarnings )
        {
            var result = new TCreationResult();
            result.SpecialistSkillSetsExceedingLimits = WarningAndErrorHandler.SkillSetsExceedingLimit;
            return result;
        }

        string fileNameToUse = string.IsNullOrWhiteSpace( _chosenFileName ) ? DefaultSourceFileName : _chosenFileName;
        using var document = new PdfDocument();
        document.LoadFromFile( fileNameToUse );

        var pdfFormWidget = document.Form as PdfFormWidget ??
                            throw new SpirePdfWidgetException( typeof(PdfFormWidget), document.Form.GetType() );
        var pdfComponentsList = ( pdfFormWidget.FieldsWidget as PdfCollection )!;
        // Widgets that are neither text boxes nor checkboxes are skipped.
        foreach ( object pdfComponent in pdfComponentsList.List )
        {
            if ( pdfComponent is PdfTextBoxFieldWidget textBoxFieldWidget )
                TextFieldHandler.HandleField( textBoxFieldWidget );
            else if ( pdfComponent is PdfCheckBoxWidgetFieldWidget checkBoxFieldWidget )
                CheckboxHandler.HandleField( checkBoxFieldWidget );
        }

        // The document is disposed when this method returns, so GetSuccessfulCreationResult must
        // save or copy what it needs before it returns.
        return GetSuccessfulCreationResult( document, WarningAndErrorHandler.Warnings );
    }

    protected abstract TCreationResult GetSuccessfulCreationResult(
        PdfDocument                   characterSheet,
        IReadOnlyList< string > warnings );
}
