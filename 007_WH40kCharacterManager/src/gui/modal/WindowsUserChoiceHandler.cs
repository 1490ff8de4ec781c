/*
 * Asks the user modal questions through Windows Forms message boxes and turns the clicked button
 * into a bool. Templated prompts come from this class's own metadata table and are formatted the
 * same way as in WindowsMessageModalDisplayer.
 */
namespace WH40kCharacterManager.gui.modal
{
    using WH40kCharacterManager.gui.modal.message;
    using WH40kCharacterManager.logic;
    using WH40kCharacterManager.message;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public sealed class WindowsUserChoiceHandler : IUserChoiceHandler
    {
        /// <summary>
        /// Only the two new-version prompts are registered, so any other MessageType passed to
        /// ShowOkCancelPrompt throws KeyNotFoundException.
        /// </summary>
        private readonly IReadOnlyDictionary<MessageType, IMessageMetadata> _messagesMetadata = new Dictionary<MessageType, IMessageMetadata>()
        {
            { MessageType.NEW_MANAGER_VERSION_AVAILABLE_PROMPT, new NewManagerVersionAvailablePromptMetadata() },
            { MessageType.NEW_MANAGER_VERSION_DOWNLOADED_PROMPT, new NewManagerVersionDownloadedPromptMetadata() }
        };

        public bool AskYesNoQuestion(string question, string title)
        {
            return DialogResult.Yes == MessageBox.Show(question, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public bool ShowOkCancelPrompt(MessageType messageType, params string[] templatePlaceholderValues)
        {
            IMessageMetadata messageMetadata = _messagesMetadata[messageType];
            // Returns true only for OK, while Cancel or closing the box gives false. For example,
            // NEW_MANAGER_VERSION_AVAILABLE_PROMPT with "2.1" reads "New Manager version
            // available: 2.1. Press OK to start download."
            return DialogResult.OK == MessageBox.Show(string.Format(messageMetadata.MainText, templatePlaceholderValues), messageMetadata.Title, messageMetadata.ModalButtons, messageMetadata.ModalIcon);
        }
    }
}
