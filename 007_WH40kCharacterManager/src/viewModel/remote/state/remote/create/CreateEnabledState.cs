/*
 * Enabled state of the remote create handler. It finds local characters with no remote match,
 * reads each one in full, and creates it in the external store. It then writes the returned
 * character back through the local repository under the local Id and returns the created names.
 * Disabling returns a CreateDisabledState with the same dependencies.
 */
using CharacterData.data.dto.character;
using CharacterManagementData.data.dto;
using WH40kCharacterManager.io;

namespace WH40kCharacterManager.viewModel.remote.state.remote.create;

public sealed class CreateEnabledState : IRemoteCreateHandlerState
{
    private readonly IExternalCharacterStoreRepository _externalCharacterStoreRepository;
    private readonly ICharacterRepositoryForUpdateFromExternalSource _characterRepository;
    private readonly IMasterModeInfoProvider _masterModeInfoProvider;

    public CreateEnabledState(IExternalCharacterStoreRepository externalCharacterStoreRepository,
        ICharacterRepositoryForUpdateFromExternalSource characterRepository,
        IMasterModeInfoProvider masterModeInfoProvider)
    {
        _externalCharacterStoreRepository = externalCharacterStoreRepository;
        _characterRepository = characterRepository;
        _masterModeInfoProvider = masterModeInfoProvider;
    }

    public IRemoteCreateHandlerState HandleCreateProcessDisabled()
    {
        return new CreateDisabledState(_externalCharacterStoreRepository, _characterRepository, _masterModeInfoProvider);
    }

    public IRemoteCreateHandlerState HandleCreateProcessEnabled()
    {
        return this;
    }

    public async Task<IEnumerable<string>> PerformCreateAsync(IReadOnlyCollection<BasicCharacterData> localCharacters,
        IReadOnlyCollection<BasicCharacterData> remoteCharacters)
    {
        // Keeps the locals whose ExternalId matches no remote Id. Example: locals with ExternalId
        // 5 and 9 against remote Ids {5} select only the second.
        IEnumerable<BasicCharacterData> charactersToCreate = localCharacters.Where(localCharacter =>
            !remoteCharacters.Any(remoteCharacter => localCharacter.ExternalId == remoteCharacter.Id));
        foreach (BasicCharacterData c in charactersToCreate)
        {
            // The full local record is needed because the basic data lacks what the external store
            // receives.
            SimpleCharacter localCharacterFullData = await _characterRepository.ReadChosenSimpleCharacterAsync(c.Id);
            SimpleCharacter fullCharacterData =
                await _externalCharacterStoreRepository.CreateCharacterInExternalStoreAsync(localCharacterFullData);
            // The store's returned character gets the local Id back, so the following update is
            // keyed to the local character.
            fullCharacterData.Id = localCharacterFullData.Id;
            // The master-mode flag is read for each character when it is written.
            await _characterRepository.UpdateCharacterAsync(fullCharacterData, _masterModeInfoProvider.GetIsMasterMode());
        }

        // The filter is deferred and runs again over the same input collections whenever the names
        // are enumerated.
        return charactersToCreate.Select(ch => ch.Name);
    }
}
