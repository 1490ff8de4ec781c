/*
 * Disabled state of the local delete handler. Enabling returns a DeleteEnabledState with the same
 * repository, disabling keeps this instance, and a delete run removes nothing.
 */
using CharacterData.data.dto.character;
using WH40kCharacterManager.io;

namespace WH40kCharacterManager.viewModel.remote.state.local.delete;

public sealed class DeleteDisabledState : ILocalDeleteHandlerState
{
    private readonly ICharacterDeletionRepository _characterRepository;

    public DeleteDisabledState(ICharacterDeletionRepository characterRepository)
    {
        _characterRepository = characterRepository;
    }

    public ILocalDeleteHandlerState HandleDeleteProcessDisabled()
    {
        return this;
    }

    public ILocalDeleteHandlerState HandleDeleteProcessEnabled()
    {
        // The repository is carried over unchanged, so switching back and forth never loses it.
        return new DeleteEnabledState(_characterRepository);
    }

    public Task<IEnumerable<string>> PerformDeleteAsync(IReadOnlyCollection<BasicCharacterData> localCharacters,
        IReadOnlyCollection<BasicCharacterData> remoteCharacters)
    {
        // Nothing is deleted, and the caller gets an empty name list.
        return Task.FromResult(Enumerable.Empty<string>());
    }
}
