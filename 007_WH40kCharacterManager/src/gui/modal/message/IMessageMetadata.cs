/*
 * Data for a message box: a title, the main text, and the WinForms buttons and icon to show.
 */
using System.Windows.Forms;

namespace WH40kCharacterManager.gui.modal.message;

public interface IMessageMetadata
{
    string Title { get; }
    string MainText { get; }
    MessageBoxButtons ModalButtons { get; }
    MessageBoxIcon ModalIcon { get; }
}
