/*
 * Is the no-op update step. It sends nothing and returns no names. It holds the store, the local
 * repository and the master-mode provider only so that re-enabling can pass them unchanged to a
 * new UpdateEnabledState.
 */
namespace WH40kCharacterManager.viewModel.remote.state.remote.update;

using WH40kCharacterManager.io;
using CharacterData.data.dto.character;

public sealed class UpdateDisabledState : IRemoteUpdateHandlerState
{
    private readonly IExternalCharacterStoreRepository _externalCharacterStoreRepository;
    private readonly ICharacterRepositoryForUpdateFromExternalSource _characterRepository;
    private readonly IMasterModeInfoProvider _masterModeInfoProvider;

    public UpdateDisabledState(IExternalCharacterStoreRepository externalCharacterStoreRepository,
        ICharacterRepositoryForUpdateFromExternalSource characterRepository,
        IMasterModeInfoProvider masterModeInfoProvider)
    {
        _externalCharacterStoreRepository = externalCharacterStoreRepository;
        _characterRepository = characterRepository;
        _masterModeInfoProvider = masterModeInfoProvider;
    }

    public IRemoteUpdateHandlerState HandleUpdateProcessDisabled()
    {
        // Disabling again keeps this instance.
        return this;
    }

    public IRemoteUpdateHandlerState HandleUpdateProcessEnabled()
    {
        // Re-enabling builds a fresh enabled state with the same three dependencies, so toggling
        // loses nothing.
        return new UpdateEnabledState(_externalCharacterStoreRepository, _characterRepository, _masterModeInfoProvider);
    }

    public Task<IEnumerable<string>> PerformUpdateAsync(IReadOnlyCollection<BasicCharacterData> localCharacters, IReadOnlyCollection<BasicCharacterData> remoteCharacters)
    {
        // Returns a completed task with an empty sequence; nothing is read or written.
        return Task.FromResult(Enumerable.Empty<string>());
    }
}
