/*
 * Enabled state of the local delete handler. It removes every local character that has no remote
 * counterpart and returns their names. Disabling returns a DeleteDisabledState with the same
 * repository.
 */
using CharacterData.data.dto.character;
using WH40kCharacterManager.io;

namespace WH40kCharacterManager.viewModel.remote.state.local.delete;

public sealed class DeleteEnabledState : ILocalDeleteHandlerState
{
    private readonly ICharacterDeletionRepository _characterRepository;

    public DeleteEnabledState(ICharacterDeletionRepository characterRepository)
    {
        _characterRepository = characterRepository;
    }

    public ILocalDeleteHandlerState HandleDeleteProcessDisabled()
    {
        return new DeleteDisabledState(_characterRepository);
    }

    public ILocalDeleteHandlerState HandleDeleteProcessEnabled()
    {
        return this;
    }

    public async Task<IEnumerable<string>> PerformDeleteAsync(IReadOnlyCollection<BasicCharacterData> localCharacters,
        IReadOnlyCollection<BasicCharacterData> remoteCharacters)
    {
        // Keeps the local characters whose ExternalId equals no remote Id. Example: locals A
        // (ExternalId 5) and B (ExternalId 9) with remote Ids {5} gives only B.
        IEnumerable<BasicCharacterData> localCharactersToDelete = localCharacters.Where(localCharacter =>
            !remoteCharacters.Any(remoteCharacter => localCharacter.ExternalId == remoteCharacter.Id));
        foreach (BasicCharacterData c in localCharactersToDelete)
        {
            // Deletes by the local Id, one at a time in sequence. If a delete throws, the loop
            // stops and earlier deletions stay done.
            await _characterRepository.DeleteChosenCharacterAsync(c.Id);
        }

        // The query is deferred, so the filter runs again whenever the returned names are
        // enumerated.
        return localCharactersToDelete.Select(ch => ch.Name);
    }
}
