/*
 * Creates the upload and download forms used for remote characters.
 */
using System.Windows.Forms;

namespace WH40kCharacterManager.gui.remote;

public interface IRemoteCharacterManagementDialogFactory
{
    Form GetUploadWindow();

    Form GetDownloadWindow();
}
