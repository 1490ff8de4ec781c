/*
 * Shows modal Windows Forms message boxes for the application's message types. A fixed table maps
 * each MessageType to a metadata object that supplies the title, text template, buttons and icon,
 * and Display fills the template with the caller's values before showing it. A plain-text overload
 * covers messages that have no metadata. DisplayWaitMessage hands back a wait dialog as
 * IDisposable for the caller to dispose.
 */
namespace WH40kCharacterManager.gui.modal
{
    using WH40kCharacterManager.gui.modal.message;
    using WH40kCharacterManager.message;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public sealed class WindowsMessageModalDisplayer : IMessageDisplayer
    {
        /// <summary>
        /// Holds thirteen entries, and a MessageType not listed here makes the indexer in Display
        /// throw KeyNotFoundException. The OK/Cancel new-version prompts are registered in
        /// WindowsUserChoiceHandler instead.
        /// </summary>
        private readonly IReadOnlyDictionary<MessageType, IMessageMetadata> _messagesMetadata = new Dictionary<MessageType, IMessageMetadata>()
        {
            { MessageType.CHARACTER_SAVED, new CharacterSavedMessageMetadata() },
            { MessageType.CHECK_CHARACTER_UNSAVED_ERROR, new CheckCharacterUnsavedErrorMetadata() },
            { MessageType.PLANS_UNAVAILABLE_MASTER_MODE_WARNING, new PlansUnavailableMasterModeWarningMetadata() },
            { MessageType.PROVIDE_USERNAME_ERROR_PROMPT, new ProvideUsernameErrorPromptMetadata() },
            { MessageType.PROVIDE_PASSWORD_ERROR_PROMPT, new ProvidePasswordErrorPromptMetadata() },
            { MessageType.SAVING_CREDENTIALS_ERROR, new SavingCredentialsErrorPromptMetadata() },
            { MessageType.ERROR_MESSAGE_SENT_SUCCESSFULLY, new EmailSentSuccessfullyMessageMetadata() },
            { MessageType.ERROR_MESSAGE_SENDING_ERROR, new EmailSendingErrorMessageMetadata() },
            { MessageType.CONNECTION_ERROR, new ConnectionErrorMessageMetadata() },
            { MessageType.CHECK_FOR_UPDATE_ERROR, new CheckForUpdateErrorMessageMetadata() },
            { MessageType.USER_DATA_INVALID, new UserDataInvalidMessageMetadata() },
            { MessageType.USER_CREATED, new UserCreatedMessageMetadata() },
            { MessageType.USERNAME_EMAIL_ALREADY_IN_USE, new UsernameEmailAlreadyInUseMessageMetadata() }
        };

        public void Display(MessageType messageType, params string[] templatePlaceholderValues)
        {
            IMessageMetadata messageMetadata = _messagesMetadata[messageType];
            // string.Format fills {0}, {1}, and so on from templatePlaceholderValues in order. For
            // example, CHARACTER_SAVED with "Brother Vex" shows "Character Brother Vex
            // successfully saved". Extra values are ignored, and a placeholder index with no
            // matching value throws FormatException.
            MessageBox.Show(string.Format(messageMetadata.MainText, templatePlaceholderValues), messageMetadata.Title, messageMetadata.ModalButtons, messageMetadata.ModalIcon);
        }

        public void Display(string message)
        {
            // Shows the raw string with no caption, the default OK button and no icon.
            MessageBox.Show(message);
        }

        public IDisposable DisplayWaitMessage()
        {
            return new GuiBaseClasses.dialog.WaitDialog();
        }
    }
}
