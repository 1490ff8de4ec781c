/*
 * Packs a character's disorders, each as its ToString text, into comma-separated sheet lines of at
 * most 26 characters; the caller sets the number of lines.
 */
using System.Collections.Generic;
using System.Linq;
using CharacterData.data.dto;
using CharacterData.data.dto.character.interfaces.disorder;
using CharacterDataPdfCreation.pdf.handlers;

namespace CharacterDataPdfCreation.pdf;

public sealed class PdfDisorderManager: PdfSectionManager< ICharacterWithReadableDisorders< IDisorder > >
{
    private const int MaxLength = 26;

    public PdfDisorderManager(
        IWarningAndErrorHandler                       warningHandler,
        ICharacterWithReadableDisorders< IDisorder > character,
        int                                           maxLineNumber ) :
        base(
            warningHandler,
            character,
            MaxLength,
            maxLineNumber
        )
    {
    }

    protected override string EntryTypeSingular { get; } = "disorder";
    protected override string EntryTypePlural { get; } = "disorders";

    protected override IEnumerable< string > GetEntries( ICharacterWithReadableDisorders< IDisorder > character )
    {
        // Disorders keep the order the character lists them in, and the base class drops any text
        // longer than 26 characters with a warning.
        return character.Disorders
                        .Select( d => d.ToString() )!;
    }
}
