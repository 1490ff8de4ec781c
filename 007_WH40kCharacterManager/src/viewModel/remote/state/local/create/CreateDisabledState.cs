/*
 * Disabled state of the local create handler. Enabling returns a new CreateEnabledState built from
 * the same two repositories, disabling keeps this instance, and a create run does nothing.
 */
using CharacterData.data.dto.character;
using WH40kCharacterManager.io;

namespace WH40kCharacterManager.viewModel.remote.state.local.create;

public sealed class CreateDisabledState : ILocalCreateHandlerState
{
    /// <summary>
    /// Both repositories are kept only so they can be passed on when the handler is switched back
    /// to enabled.
    /// </summary>
    private readonly IReadOnlyExternalCharacterStoreRepository _externalCharacterStoreRepository;
    private readonly ICharacterInsertionRepository _characterRepository;

    public CreateDisabledState(IReadOnlyExternalCharacterStoreRepository externalCharacterStoreRepository,
        ICharacterInsertionRepository characterRepository)
    {
        _externalCharacterStoreRepository = externalCharacterStoreRepository;
        _characterRepository = characterRepository;
    }

    public ILocalCreateHandlerState HandleCreateProcessDisabled()
    {
        return this;
    }

    public ILocalCreateHandlerState HandleCreateProcessEnabled()
    {
        return new CreateEnabledState(_externalCharacterStoreRepository, _characterRepository);
    }

    public Task<IEnumerable<string>> PerformCreateAsync(IReadOnlyCollection<BasicCharacterData> localCharacters,
        IReadOnlyCollection<BasicCharacterData> remoteCharacters)
    {
        // Returns an already completed task with an empty name list, so callers can await it like
        // the enabled path and see no characters reported.
        return Task.FromResult(Enumerable.Empty<string>());
    }
}
