/*
 * Pushes each local character that is linked to a remote one to the remote store. It then stores
 * the remote store's returned version back locally with the local ids restored. The names of the
 * handled local characters are returned.
 */
namespace WH40kCharacterManager.viewModel.remote.state.remote.update;

using WH40kCharacterManager.io;
using WH40kCharacterManager.logic.character;
using CharacterData.data.dto.character;
using CharacterManagementData.data.dto;

public sealed class UpdateEnabledState : IRemoteUpdateHandlerState
{
    private readonly IExternalCharacterStoreRepository _externalCharacterStoreRepository;
    private readonly ICharacterRepositoryForUpdateFromExternalSource _characterRepository;
    private readonly IMasterModeInfoProvider _masterModeInfoProvider;

    public UpdateEnabledState(IExternalCharacterStoreRepository externalCharacterStoreRepository,
        ICharacterRepositoryForUpdateFromExternalSource characterRepository,
        IMasterModeInfoProvider masterModeInfoProvider)
    {
        _externalCharacterStoreRepository = externalCharacterStoreRepository;
        _characterRepository = characterRepository;
        _masterModeInfoProvider = masterModeInfoProvider;
    }

    public IRemoteUpdateHandlerState HandleUpdateProcessDisabled()
    {
        return new UpdateDisabledState(_externalCharacterStoreRepository, _characterRepository, _masterModeInfoProvider);
    }

    public IRemoteUpdateHandlerState HandleUpdateProcessEnabled()
    {
        return this;
    }

    public async Task<IEnumerable<string>> PerformUpdateAsync(IReadOnlyCollection<BasicCharacterData> localCharacters,
        IReadOnlyCollection<BasicCharacterData> remoteCharacters)
    {
        // Inner join on remote Id = local ExternalId. Characters present on only one side are
        // skipped. For example, remote Ids {3,5} and local ExternalIds {5,8} pair only on 5. A
        // remote Id matched by two local characters yields two pairs.
        IEnumerable<(BasicCharacterData, BasicCharacterData)> charactersToUpdate = remoteCharacters.Join(localCharacters,
            r => r.Id,
            l => l.ExternalId,
            (remote, local) => (remote, local)
        );

        foreach ((BasicCharacterData _, BasicCharacterData localCharacter) in charactersToUpdate)
        {
            // The join works on basic data, so the full local character is read by its local Id
            // before sending.
            SimpleCharacter localCharacterFullData = await _characterRepository.ReadChosenSimpleCharacterAsync(
                localCharacter.Id);
            SimpleCharacter externalCharacterToUpdate =
                await _externalCharacterStoreRepository.UpdateCharacterInExternalStoreAsync(localCharacterFullData);
            // The character the remote store returns gets the local ids copied in from the local
            // copy before it is written back, so the local update targets the existing local
            // records.
            externalCharacterToUpdate.ImportLocalIds(localCharacterFullData);
            // The master-mode flag is read for each character at write time.
            await _characterRepository.UpdateCharacterAsync(externalCharacterToUpdate, _masterModeInfoProvider.GetIsMasterMode());
        }

        // Deferred: the join is re-run over the same collections when the caller enumerates the
        // names, and yields the local names.
        return charactersToUpdate.Select(ch => ch.Item2.Name);
    }
}
