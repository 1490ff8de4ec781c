/*
 * Lays out text entries as comma-separated lines that fit a fixed width, and warns about entries
 * or lines that do not fit. All the work is done in the constructor. Subclasses supply the entries
 * and the entry-type words, the lines are built once, and GetSingleLine then reads them by
 * zero-based index, returning an empty string past the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CharacterDataPdfCreation.pdf.handlers;

namespace CharacterDataPdfCreation.pdf;

public abstract class PdfSectionManager< CharacterDto >
{
    private const string Comma       = ", ";
    private const int    CommaLength = 2;
    
    protected abstract string EntryTypeSingular { get; } 
    protected abstract string EntryTypePlural { get; }
    
    private readonly int                                    _maxLength;
    private readonly int                                    _maxLineNumber;
    private readonly List< string >                         _linesToAdd;
    private readonly IWarningAndErrorHandler                _warningHandler;

    /// <summary>
    /// GetEntries and the entry-type properties are called here, before the subclass constructor
    /// body runs. This works because subclass property initializers have already run, so these
    /// members must not rely on anything the subclass constructor sets. Ordering is off by default.
    /// </summary>
    public PdfSectionManager(
        IWarningAndErrorHandler warningHandler,
        CharacterDto            character,
        int                     maxLength,
        int                     maxLineNumber,
        bool                    orderAlphabetically = false )
    {
        // Starting with one empty line means Last() always has a line to read.
        _linesToAdd = [string.Empty];

        _warningHandler = warningHandler;
        _maxLength      = maxLength;
        _maxLineNumber  = maxLineNumber;

        IEnumerable< string > entries = GetEntries( character );
        if ( orderAlphabetically )
            entries = entries.OrderBy( e => e );

        foreach ( string entry in entries )
        {
            AddSingleEntry( entry );
        }

        // Extra lines stay in the list; the only effect here is a warning.
        if ( _maxLineNumber < _linesToAdd.Count )
            HandleTooManyLines();
    }
    
    protected abstract IEnumerable< string > GetEntries( CharacterDto character );

    public string GetSingleLine( int lineNumber )
    {
        if ( _linesToAdd.Count > lineNumber )
            return _linesToAdd[ lineNumber ];
        return string.Empty;
    }

    private void AddSingleEntry( string entry )
    {
        var entryBuilder = new StringBuilder();
        if ( !string.IsNullOrEmpty( _linesToAdd.Last() ) )
            entryBuilder.Append( Comma );
        entryBuilder.Append( entry );

        // The check uses the entry without its comma, so an entry exactly as wide as the limit
        // still fits on a line of its own.
        if ( entry.Length > _maxLength )
        {
            HandleTooLongEntry( entryBuilder.ToString() );
            return;
        }

        // With width 26: the line "Frenzy, Blackouts" (17) plus ", Phobia" (8) makes 25 and fits.
        // Adding ", Paranoia" (10) would make 35, so the comma is stripped and "Paranoia" starts a
        // new line. A comma is always present when this branch runs.
        if ( entryBuilder.Length + _linesToAdd.Last().Length > _maxLength )
        {
            entryBuilder.Remove( 0, CommaLength );
            _linesToAdd.Add( string.Empty );
        }

        _linesToAdd[ ^1 ] += entryBuilder.ToString();
    }

    private void HandleTooLongEntry( string problematicEntry )
    {
        if ( _warningHandler.OmitWarnings )
            return;
        
        string warning = $"The following {EntryTypeSingular} entry is too long: {problematicEntry}. It will be ommited.";
        _warningHandler.AddWarning( warning );
    }

    private void HandleTooManyLines()
    {
        if ( _warningHandler.OmitWarnings )
            return;
        
        var warningBuilder = new StringBuilder();
        warningBuilder.Append( $"You have so many {EntryTypePlural}... Character Sheet it too small for them! " );
        warningBuilder.Append( $"The following {EntryTypePlural} were ommited: " );
        warningBuilder.Append( string.Join( Comma, _linesToAdd ) );
        _warningHandler.AddWarning( warningBuilder.ToString() );
    }
}
