/*
 * Packs the names of a character's malignancies into at most three comma-separated sheet lines of
 * up to 26 characters each, using the shared section layout and warnings.
 */
using System.Collections.Generic;
using System.Linq;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.malignancy;
using CharacterDataPdfCreation.pdf.handlers;

namespace CharacterDataPdfCreation.pdf;

public sealed class PdfMalignancyManager: PdfSectionManager< ICharacterWithReadableMaligancies< ICharacterMalignancyWithName > >
{
    private const int MaxLength     = 26;
    private const int MaxLineNumber = 3;

    public PdfMalignancyManager(
        IWarningAndErrorHandler warningHandler,
        ICharacterWithReadableMaligancies<ICharacterMalignancyWithName > character ) :
        base(
            warningHandler,
            character,
            MaxLength,
            MaxLineNumber
        )
    {
    }

    protected override string EntryTypeSingular { get; } = "malignancy";
    protected override string EntryTypePlural { get; } = "malignancies";

    protected override IEnumerable< string > GetEntries( ICharacterWithReadableMaligancies< ICharacterMalignancyWithName > character )
    {
        // Names keep the character's own order; a name over 26 characters is left out with a
        // warning, and needing a fourth line triggers the too-many warning.
        return character.Malignancies
                        .Select( m => m.Name )!;
    }
}
