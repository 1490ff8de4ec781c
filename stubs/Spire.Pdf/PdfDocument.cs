// Stand-in for Spire.Pdf's PdfDocument (Spire.Pdf is served by no registry here), written from the callers in
// 003/004: opens a PDF form, hands its fields out and saves the filled copy, all through PDFsharp 6.
using PdfSharp.Fonts;
using PdfSharp.Pdf.IO;
using Spire.Pdf.Widget;

namespace Spire.Pdf;

public class PdfDocument : IDisposable
{
    private PdfSharp.Pdf.PdfDocument? _document;
    private PdfFormWidget? _form;

    static PdfDocument()
    {
        // Filled text fields get their look drawn by PDFsharp; where the system offers it no font, it takes Segoe WP.
        GlobalFontSettings.FallbackFontResolver ??= new SegoeWpFontResolver();
    }

    public PdfFormWidget Form => _form ??= new PdfFormWidget( Document.AcroForm
        ?? throw new InvalidOperationException( "The PDF document has no form." ) );

    private PdfSharp.Pdf.PdfDocument Document => _document ?? throw new InvalidOperationException( "No PDF document loaded." );

    public void LoadFromFile( string fileName )
    {
        _document?.Dispose();
        _document = PdfReader.Open( fileName, PdfDocumentOpenMode.Modify );
        _form = null;
    }

    public void SaveToFile( string fileName )
    {
        // Viewers redraw the fields from their values, also those whose look PDFsharp can't draw (several widgets).
        Document.AcroForm?.Elements.SetBoolean( "/NeedAppearances", true );
        Document.Save( fileName );
    }

    public void Dispose() => _document?.Dispose();

    private sealed class SegoeWpFontResolver : IFontResolver
    {
        public FontResolverInfo ResolveTypeface( string familyName, bool isBold, bool isItalic )
            => new( isBold ? "SegoeWPBold" : "SegoeWP" );

        public byte[] GetFont( string faceName )
            => faceName == "SegoeWPBold" ? PdfSharp.WPFonts.FontDataHelper.SegoeWPBold : PdfSharp.WPFonts.FontDataHelper.SegoeWP;
    }
}
