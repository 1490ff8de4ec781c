/*
 * Notifies of a remote operation's outcome, success or error, each with a read-only list of
 * messages.
 */
using System.Collections.Generic;

namespace WH40kCharacterManager.viewModel.remote.events;

public interface IRemoteMessagesNotifier
{
    void NotifySuccessfulRemoteOperationPerformed(IReadOnlyList<string> messages);
    void NotifyRemoteOperationEndedWithError(IReadOnlyList<string> messages);
}
