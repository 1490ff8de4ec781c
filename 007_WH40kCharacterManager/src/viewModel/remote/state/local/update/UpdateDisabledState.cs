/*
 * Disabled state of the local update handler. It holds the external store, the local repository
 * and the master-mode provider so it can build an UpdateEnabledState when enabled. A run in this
 * state updates nothing.
 */
using CharacterData.data.dto.character;
using CharacterManagementData.data.dto;
using WH40kCharacterManager.io;

namespace WH40kCharacterManager.viewModel.remote.state.local.update;

public sealed class UpdateDisabledState : ILocalUpdateHandlerState
{
    /// <summary>
    /// These three dependencies are not used here. They are kept only to be handed to the enabled
    /// state.
    /// </summary>
    private readonly IReadOnlyExternalCharacterStoreRepository _externalCharacterStoreRepository;
    private readonly ICharacterRepositoryForUpdateFromExternalSource _characterRepository;
    private readonly IMasterModeInfoProvider _masterModeInfoProvider;

    public UpdateDisabledState(IReadOnlyExternalCharacterStoreRepository externalCharacterStoreRepository,
        ICharacterRepositoryForUpdateFromExternalSource characterRepository,
        IMasterModeInfoProvider masterModeInfoProvider)
    {
        _externalCharacterStoreRepository = externalCharacterStoreRepository;
        _characterRepository = characterRepository;
        _masterModeInfoProvider = masterModeInfoProvider;
    }

    public ILocalUpdateHandlerState HandleUpdateProcessDisabled()
    {
        return this;
    }

    public ILocalUpdateHandlerState HandleUpdateProcessEnabled()
    {
        // Passes all three dependencies in the same order the enabled state's constructor takes
        // them.
        return new UpdateEnabledState(_externalCharacterStoreRepository, _characterRepository, _masterModeInfoProvider);
    }

    public Task<IEnumerable<string>> PerformUpdateAsync(IReadOnlyCollection<BasicCharacterData> localCharacters,
        IReadOnlyCollection<BasicCharacterData> remoteCharacters)
    {
        // Returns a completed task with no names, so nothing is reported as updated.
        return Task.FromResult(Enumerable.Empty<string>());
    }
}
