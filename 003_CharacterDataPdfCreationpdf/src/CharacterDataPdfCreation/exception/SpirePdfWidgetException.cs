/*
 * Signals that a PDF form widget had a different type than the caller expected, naming both types.
 */
namespace CharacterDataPdfCreation.exception;

public sealed class SpirePdfWidgetException : Exception
{
    public SpirePdfWidgetException( Type expectedType, Type encounteredType ) : base( $"Wrong Spider.Pdf widget type - expected {expectedType}, but received {encounteredType}" )
    {
    }
}
