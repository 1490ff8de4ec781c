/*
 * Is the no-op delete step. Performing a delete touches nothing and reports no names. The
 * repository is kept only so that re-enabling can build a working DeleteEnabledState.
 */
namespace WH40kCharacterManager.viewModel.remote.state.remote.delete;

using WH40kCharacterManager.io;
using CharacterData.data.dto.character;

public sealed class DeleteDisabledState : IRemoteDeleteHandlerState
{
    private readonly IExternalCharacterStoreRepository _externalCharacterStoreRepository;

    public DeleteDisabledState(IExternalCharacterStoreRepository externalCharacterStoreRepository)
    {
        _externalCharacterStoreRepository = externalCharacterStoreRepository;
    }

    public IRemoteDeleteHandlerState HandleDeleteProcessDisabled()
    {
        // Disabling an already disabled step keeps this instance.
        return this;
    }

    public IRemoteDeleteHandlerState HandleDeleteProcessEnabled()
    {
        return new DeleteEnabledState(_externalCharacterStoreRepository);
    }

    public Task<IEnumerable<string>> PerformDeleteAsync(IReadOnlyCollection<BasicCharacterData> localCharacters,
        IReadOnlyCollection<BasicCharacterData> remoteCharacters)
    {
        // Returns an already completed task with an empty sequence, so callers queue no delete
        // messages.
        return Task.FromResult(Enumerable.Empty<string>());
    }
}
