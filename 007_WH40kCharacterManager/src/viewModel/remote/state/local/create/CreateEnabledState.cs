/*
 * The enabled state of creating local characters from a remote store. It creates locally every
 * remote character that no local character is linked to by its external id, fetching each one in
 * full and inserting it. Disabling returns a disabled state built from the same repositories;
 * enabling keeps this one.
 */
using CharacterData.data.dto.character;
using CharacterManagementData.data.dto;
using WH40kCharacterManager.io;

namespace WH40kCharacterManager.viewModel.remote.state.local.create;

public sealed class CreateEnabledState : ILocalCreateHandlerState
{
    private readonly IReadOnlyExternalCharacterStoreRepository _externalCharacterStoreRepository;
    private readonly ICharacterInsertionRepository _characterRepository;

    public CreateEnabledState(IReadOnlyExternalCharacterStoreRepository externalCharacterStoreRepository,
        ICharacterInsertionRepository characterRepository)
    {
        _externalCharacterStoreRepository = externalCharacterStoreRepository;
        _characterRepository = characterRepository;
    }

    public ILocalCreateHandlerState HandleCreateProcessDisabled()
    {
        return new CreateDisabledState(_externalCharacterStoreRepository, _characterRepository);
    }

    public ILocalCreateHandlerState HandleCreateProcessEnabled()
    {
        return this;
    }

    public async Task<IEnumerable<string>> PerformCreateAsync(IReadOnlyCollection<BasicCharacterData> localCharacters,
        IReadOnlyCollection<BasicCharacterData> remoteCharacters)
    {
        // The match compares the remote Id with the local ExternalId. Example: remote ids 5 and 7,
        // with one local character whose ExternalId is 5, leave only 7 to create.
        List<BasicCharacterData> charactersToCreate = remoteCharacters.Where(remoteCharacter =>
            !localCharacters.Any(localCharacter => localCharacter.ExternalId == remoteCharacter.Id)).ToList();
        // Characters are fetched and inserted one after another. If one fails, the exception
        // leaves the loop and no names are returned.
        foreach (BasicCharacterData c in charactersToCreate)
        {
            SimpleCharacter fullCharacterData = await _externalCharacterStoreRepository.GetCharacterFromExternalStoreAsync(c.Id);
            await _characterRepository.InsertCharacterAsync(fullCharacterData);
        }

        // The names come from the remote summaries, in remote order, so the caller can report what
        // was created.
        return charactersToCreate.Select(ch => ch.Name);
    }
}
