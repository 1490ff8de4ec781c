/*
 * Publishes remote operation outcomes as two events, success and errors, each carrying the message
 * list through one shared delegate.
 */
using System.Collections.Generic;

namespace WH40kCharacterManager.viewModel.remote.events;

public delegate void HandleRemoteOperationMessages(IReadOnlyList<string> messages);

public interface IRemoteMessagesPublisher
{
    event HandleRemoteOperationMessages RemoteOperationPerformedSuccessfully;
    event HandleRemoteOperationMessages RemoteOperationEndedWithErrors;
}
