// Stand-in for Spire.Pdf's form widgets (Spire.Pdf is served by no registry here), written from the callers in
// 003: the form of a loaded document lists its text boxes and check boxes, read and set through PDFsharp 6.
using PdfSharp.Pdf.AcroForms;
using Spire.Pdf.Fields;

namespace Spire.Pdf.Widget;

public class PdfFormWidget
{
    internal PdfFormWidget( PdfAcroForm acroForm )
    {
        FieldsWidget = new PdfCollection();
        AddTerminalFields( acroForm.Fields, FieldsWidget.List );
    }

    public PdfCollection FieldsWidget { get; }

    private static void AddTerminalFields( PdfAcroField.PdfAcroFieldCollection fields, List< object > list )
    {
        for ( int i = 0; i < fields.Count; i++ )
        {
            PdfAcroField field = fields[ i ];
            if ( HasChildFields( field ) )
                AddTerminalFields( field.Fields, list );
            else if ( field is PdfTextField textField )
                list.Add( new PdfTextBoxFieldWidget( textField ) );
            else if ( field is PdfCheckBoxField checkBoxField )
                list.Add( new PdfCheckBoxWidgetFieldWidget( checkBoxField ) );
        }
    }

    // Kids without a name are the widgets of their field, not fields of their own.
    private static bool HasChildFields( PdfAcroField field )
        => field.HasKids && Enumerable.Range( 0, field.Fields.Count ).Any( i => field.Fields[ i ].Elements.ContainsKey( PdfAcroField.Keys.T ) );
}

public class PdfCollection
{
    public List< object > List { get; } = [];
}

public class PdfTextBoxFieldWidget : PdfField
{
    private readonly PdfTextField _field;

    internal PdfTextBoxFieldWidget( PdfTextField field ) : base( field ) => _field = field;

    public string Text
    {
        get => _field.Text;
        set => _field.Text = value;
    }
}

public class PdfCheckBoxWidgetFieldWidget : PdfField
{
    private readonly PdfCheckBoxField _field;

    internal PdfCheckBoxWidgetFieldWidget( PdfCheckBoxField field ) : base( field ) => _field = field;

    public bool Checked
    {
        get => _field.Checked;
        set => _field.Checked = value;
    }
}
