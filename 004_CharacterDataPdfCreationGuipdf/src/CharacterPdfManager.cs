/*
 * Saves the finished PDF under a generated file name and returns its path and warnings as the
 * successful result. Subclasses choose the folder by overriding the path hook.
 */
using CharacterData.data.dto.character.interfaces.skill;
using CharacterData.data.dto.skill;
using CharacterDataPdfCreation.pdf.handlers;
using Spire.Pdf;

namespace CharacterDataPdfCreationGui.pdf
{
    public abstract class CharacterPdfManager : CharacterDataPdfCreation.pdf.CharacterPdfManager<CharacterSheetCreationResult>
    {
        private readonly string _characterNameForPdf;

        protected CharacterPdfManager(IWarningAndErrorHandler warningHandler, ICharacterWithNamesAndReadableSkills<IReadOnlyCharacterSkillWithName> character,
            string chosenSourceFileName) : base(warningHandler, character, chosenSourceFileName)
        {
            // Spaces become underscores here, so a name like "Red Fox" yields file names starting
            // with "Red_Fox_Sheet_".
            _characterNameForPdf = character.Name.Replace(' ', '_');
        }

        protected sealed override CharacterSheetCreationResult GetSuccessfulCreationResult(PdfDocument characterSheet,
            IReadOnlyList<string> warnings)
        {
            string filePath = GetFilePath();
            characterSheet.SaveToFile(filePath);
            // Null warnings become an empty list, so callers can read Warnings.Count directly.
            return new CharacterSheetCreationResult()
            {
                Success = true,
                FilePath = filePath,
                Warnings = warnings ?? [],
            };
        }

        private string GetFilePath()
        {
            // The timestamp stops at minutes, so two saves of one character in the same minute
            // produce the same file name.
            string fileTimePart = DateTime.Now.ToString("yyyy_MM_dd_HH_mm");
            string newFileName = _characterNameForPdf + "_Sheet_" + fileTimePart + ".pdf";
            return GetFullPathForNewFile(newFileName);
        }

        /// <summary>
        /// The default returns the bare name, which file APIs resolve against the current working
        /// directory.
        /// </summary>
        protected virtual string GetFullPathForNewFile(string newFileName)
            => newFileName;
    }
}
