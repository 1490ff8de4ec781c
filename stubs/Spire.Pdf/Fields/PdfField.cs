// Stand-in for Spire.Pdf's PdfField (Spire.Pdf is served by no registry here), written from the callers in 003:
// a form field known by its full name ("Psychic Powers.0": the names of its parents and its own, joined by dots).
using PdfSharp.Pdf;
using PdfSharp.Pdf.AcroForms;

namespace Spire.Pdf.Fields;

public abstract class PdfField
{
    protected PdfField( PdfAcroField field )
    {
        var names = new List< string >();
        for ( PdfDictionary? part = field; part is not null; part = part.Elements.GetDictionary( PdfAcroField.Keys.Parent ) )
            names.Insert( 0, part.Elements.GetString( PdfAcroField.Keys.T ) );
        Name = string.Join( ".", names.Where( n => n.Length > 0 ) );
    }

    public string Name { get; }
}
