/*
 * GUI-side creation result that adds a success flag and a file path, empty by default.
 */
using CharacterDataPdfCreation.pdf;

namespace CharacterDataPdfCreationGui.pdf
{
    public sealed class CharacterSheetCreationResult : CharacterSheetCreationResultBase
    {
        public bool Success { get; init; }

        public string FilePath { get; init; } = string.Empty;
    }
}
