/*
 * Packs the names of a character's powers into comma-separated sheet lines; the caller chooses
 * both the line width and the number of lines.
 */
using System.Collections.Generic;
using System.Linq;
using CharacterData.data.dto.character.interfaces.power;
using CharacterData.data.dto.power;
using CharacterDataPdfCreation.pdf.handlers;

namespace CharacterDataPdfCreation.pdf;

public sealed class PdfPowerManager: PdfSectionManager< ICharacterWithNamesAndReadablePowers< IReadOnlyCharacterPowerWithName > >
{
    public PdfPowerManager(
        IWarningAndErrorHandler                                                        warningHandler,
        ICharacterWithNamesAndReadablePowers< IReadOnlyCharacterPowerWithName > character,
        int                                                                    maxLength,
        int                                                                    maxLineNumber ):
        base(
            warningHandler,
            character,
            maxLength,
            maxLineNumber
        )
    {
    }
    
    protected override string EntryTypeSingular { get; } = "power";
    protected override string EntryTypePlural { get; } = "powers";

    protected override IEnumerable< string > GetEntries(
        ICharacterWithNamesAndReadablePowers< IReadOnlyCharacterPowerWithName > character )
    {
        // Powers with HowMany of 0 or less are left off the sheet. A power with HowMany 2 appears
        // once, by name, with no count.
        return character.Powers
                        .Where( p => p.HowMany > 0 )
                        .Select( p => p.Name )!;
    }
}
