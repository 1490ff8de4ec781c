/*
 * Disabled state of the remote create handler. It stores the external store, the local repository
 * and the master-mode provider only so that enabling can build a CreateEnabledState with them.
 * Disabling keeps this instance, and a create run sends nothing to the external store.
 */
using CharacterData.data.dto.character;
using CharacterManagementData.data.dto;
using WH40kCharacterManager.io;

namespace WH40kCharacterManager.viewModel.remote.state.remote.create;

public sealed class CreateDisabledState : IRemoteCreateHandlerState
{
    /// <summary>
    /// This is the writable external store type, unlike the read-only one used by the local
    /// handlers, because the enabled state creates characters remotely.
    /// </summary>
    private readonly IExternalCharacterStoreRepository _externalCharacterStoreRepository;
    private readonly ICharacterRepositoryForUpdateFromExternalSource _characterRepository;
    private readonly IMasterModeInfoProvider _masterModeInfoProvider;

    public CreateDisabledState(IExternalCharacterStoreRepository externalCharacterStoreRepository,
        ICharacterRepositoryForUpdateFromExternalSource characterRepository,
        IMasterModeInfoProvider masterModeInfoProvider)
    {
        _externalCharacterStoreRepository = externalCharacterStoreRepository;
        _characterRepository = characterRepository;
        _masterModeInfoProvider = masterModeInfoProvider;
    }

    public IRemoteCreateHandlerState HandleCreateProcessDisabled()
    {
        return this;
    }

    public IRemoteCreateHandlerState HandleCreateProcessEnabled()
    {
        // All three dependencies are passed on in the same order, so the enabled state works
        // against the same stores.
        return new CreateEnabledState(_externalCharacterStoreRepository, _characterRepository, _masterModeInfoProvider);
    }

    public Task<IEnumerable<string>> PerformCreateAsync(IReadOnlyCollection<BasicCharacterData> localCharacters,
        IReadOnlyCollection<BasicCharacterData> remoteCharacters)
    {
        // Returns a completed empty list, so nothing is reported as created.
        return Task.FromResult(Enumerable.Empty<string>());
    }
}
