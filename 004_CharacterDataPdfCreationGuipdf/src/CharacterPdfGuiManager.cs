/*
 * Wraps the PDF manager for a Windows Forms front end. It saves a character sheet and shows any
 * warnings in a message box. When the first save fails, it asks the user about each specialist
 * skill set that is over its limit, using one dialog per set, and then saves again with the
 * resulting string sets. Cancelling any dialog stops the whole retry and returns false without a
 * second save.
 */
using CharacterData.data.dto.character.interfaces.skill;
using CharacterData.data.dto.skill;
using CharacterDataPdfCreation.pdf;
using System.Windows;

namespace CharacterDataPdfCreationGui.pdf
{
    public sealed class CharacterPdfGuiManager
    {
        private readonly CharacterPdfManager _pdfManager;

        public CharacterPdfGuiManager(CharacterPdfManager pdfManager)
        {
            _pdfManager = pdfManager;
        }

        /// <summary>
        /// Returns the result's path without checking Success or showing warnings.
        /// </summary>
        public string SaveCharacterSheetAttachment() => _pdfManager.SaveCharacterSheet().FilePath;

        public async Task<string> SaveCharacterSheetAttachmentAsync()
            => (await _pdfManager.SaveCharacterSheetAsync()).FilePath;

        public async Task<bool> SaveCharacterSheetAsync()
        {
            CharacterSheetCreationResult saveResult = await _pdfManager.SaveCharacterSheetAsync();
            if (saveResult.Success)
            {
                ShowWarningsIfAny(saveResult);
                return true;
            }
            // Every failure is handled as an exceeded skill limit, and the sets reported in the
            // result drive the retry.
            return await SaveCharacterSheetWhenTooMuchSkillsAsync(saveResult.SpecialistSkillSetsExceedingLimits);
        }

        private async Task<bool> SaveCharacterSheetWhenTooMuchSkillsAsync(IReadOnlyList<SpecialistSkillsPdfSet<IReadOnlyCharacterSkillWithName>> setsExceedingLimit)
        {
            List<SpecialistSkillsPdfSet<string>> skillSetsToSaveInstead = [];
            foreach (SpecialistSkillsPdfSet<IReadOnlyCharacterSkillWithName> set in setsExceedingLimit)
            {
                List<string> specialitiesOfSkillSet = [.. set.Skills.Select(s => s.Speciality)];
                // The dialog receives the set's name, its specialities and its limit. That same
                // list object is then added to the replacement set, which keeps the original set's
                // Type and Limit.
                PdfSkillChoiceDialog choiceDialog = new(set.SkillName, specialitiesOfSkillSet, set.Limit);
                if (choiceDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return false;
                }
                SpecialistSkillsPdfSet<string> pdfSet = new SpecialistSkillsPdfSet<string>(set.Type, set.Limit);
                pdfSet.AddSkills(specialitiesOfSkillSet);
                skillSetsToSaveInstead.Add(pdfSet);
            }
            // Sets are collected first so that the second save runs once, and only after every
            // dialog was confirmed.
            CharacterSheetCreationResult saveResult = await _pdfManager.SaveCharacterSheetAsync(skillSetsToSaveInstead);
            ShowWarningsIfAny(saveResult);
            return saveResult.Success;
        }

        private static void ShowWarningsIfAny(CharacterSheetCreationResultBase saveResult)
        {
            if (saveResult.Warnings.Count > 0)
            {
                System.Windows.Forms.MessageBox.Show(string.Join(Environment.NewLine, saveResult.Warnings),
                    "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
    }
}
