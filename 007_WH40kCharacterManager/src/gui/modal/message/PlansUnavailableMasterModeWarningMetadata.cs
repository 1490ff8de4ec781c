/*
 * Metadata for PLANS_UNAVAILABLE_MASTER_MODE_WARNING: an OK warning box with fixed text saying
 * that plans cannot be added while master mode is on.
 */
namespace WH40kCharacterManager.gui.modal.message
{
    using System.Windows.Forms;

    public sealed class PlansUnavailableMasterModeWarningMetadata : IMessageMetadata
    {
        public MessageBoxButtons ModalButtons => MessageBoxButtons.OK;

        public string Title => "Plan unavailable";

        public string MainText => "Adding plans isn't available in master mode. Disable master mode in order to add plans.";

        public MessageBoxIcon ModalIcon => MessageBoxIcon.Warning;
    }
}
