/*
 * Message queue state: adding an info or error message, or clearing the queue, each returns the
 * next state to keep.
 */
namespace WH40kCharacterManager.viewModel.remote.state.message
{
    public interface IRemoteOperationMessageQueueState
    {
        IRemoteOperationMessageQueueState AddInfoMessageToQueue(string message);
        IRemoteOperationMessageQueueState AddErrorMessageToQueue(string message);
        IRemoteOperationMessageQueueState RemoveMessagesFromQueue();
    }
}
