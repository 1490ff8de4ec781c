/*
 * Opens each utility dialog through its own parameterless method. None of the methods returns a
 * result.
 */
namespace WH40kCharacterManager.gui.modal;

public interface IUtilityModalDisplayer
{
    void DisplayPdfSheetGenerationDialog();
    void DisplayTalentSetForOverviewChoiceDialog();
    void DisplayCreationHelpersDialog();
    void DisplaySettingsDialog();
    void DisplayUserCreationDialog();
}
