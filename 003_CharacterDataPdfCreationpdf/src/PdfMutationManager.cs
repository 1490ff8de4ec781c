/*
 * Packs the names of a character's mutations into at most three comma-separated sheet lines of up
 * to 26 characters each, using the layout and warnings of the base class.
 */
using System.Collections.Generic;
using System.Linq;
using CharacterData.data.dto.character.interfaces.mutation;
using CharacterData.data.dto.mutation;
using CharacterDataPdfCreation.pdf.handlers;

namespace CharacterDataPdfCreation.pdf;

public sealed class PdfMutationManager: PdfSectionManager< ICharacterWithReadableMutations< ICharacterMutationWithName > >
{
    private const int MaxLength     = 26;
    private const int MaxLineNumber = 3;
    
    /// <summary>
    /// These words are inserted into the base class's warnings about entries that are too long and
    /// lines that overflow.
    /// </summary>
    protected override string EntryTypeSingular { get; } = "mutation";
    protected override string EntryTypePlural { get; } = "mutations";

    public PdfMutationManager(
        IWarningAndErrorHandler                                                     warningHandler,
        ICharacterWithReadableMutations<ICharacterMutationWithName> character ) :
        base(
            warningHandler,
            character,
            MaxLength,
            MaxLineNumber
        )
    {
    }

    protected override IEnumerable< string > GetEntries( ICharacterWithReadableMutations< ICharacterMutationWithName > character )
    {
        // Every mutation name is included, in list order.
        return character.Mutations
                        .Select( m => m.Name )!;
    }
}
