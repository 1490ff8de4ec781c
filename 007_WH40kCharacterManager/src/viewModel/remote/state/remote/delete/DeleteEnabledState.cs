/*
 * Removes from the remote store every remote character that no local character points to through
 * its ExternalId, then reports their names. Disabling returns a DeleteDisabledState built on the
 * same repository.
 */
namespace WH40kCharacterManager.viewModel.remote.state.remote.delete;

using WH40kCharacterManager.io;
using CharacterData.data.dto.character;

public sealed class DeleteEnabledState : IRemoteDeleteHandlerState
{
    private readonly IExternalCharacterStoreRepository _externalCharacterStoreRepository;

    public DeleteEnabledState(IExternalCharacterStoreRepository externalCharacterStoreRepository)
    {
        _externalCharacterStoreRepository = externalCharacterStoreRepository;
    }

    public IRemoteDeleteHandlerState HandleDeleteProcessDisabled()
    {
        return new DeleteDisabledState(_externalCharacterStoreRepository);
    }

    public IRemoteDeleteHandlerState HandleDeleteProcessEnabled()
    {
        return this;
    }

    public async Task<IEnumerable<string>> PerformDeleteAsync(IReadOnlyCollection<BasicCharacterData> localCharacters, IReadOnlyCollection<BasicCharacterData> remoteCharacters)
    {
        // A remote character is kept for deletion when no local ExternalId equals its Id. For
        // example, with remote Ids 3 and 5 and local ExternalIds {3}, only Id 5 is deleted. Empty
        // local input selects every remote character.
        IEnumerable<BasicCharacterData> remoteCharactersToDelete = remoteCharacters.Where(
            remoteCharacter => !localCharacters.Any(localCharacter => localCharacter.ExternalId == remoteCharacter.Id)
        );

        foreach (BasicCharacterData remoteCharacter in remoteCharactersToDelete)
        {
            // Deletes are awaited one at a time; an exception stops the loop, leaving the earlier
            // deletes done.
            await _externalCharacterStoreRepository.DeleteCharacterInExternalStoreAsync(remoteCharacter.Id);
        }

        // The query is deferred, so the names are produced by re-running the filter over the same
        // two in-memory collections when the caller enumerates them.
        return remoteCharactersToDelete.Select(ch => ch.Name);
    }
}
