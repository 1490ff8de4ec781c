/*
 * Enabled state of the local update handler. It pairs remote and local characters by id, fetches
 * each remote character in full, and combines it with the stored local record. It then writes the
 * result through the local repository and returns the names of the updated characters. Disabling
 * returns an UpdateDisabledState that shares the same dependencies.
 */
using CharacterData.data.dto.character;
using CharacterManagementData.data.dto;
using WH40kCharacterManager.io;
using WH40kCharacterManager.logic.character;

namespace WH40kCharacterManager.viewModel.remote.state.local.update;

public sealed class UpdateEnabledState : ILocalUpdateHandlerState
{
    private readonly IReadOnlyExternalCharacterStoreRepository _externalCharacterStoreRepository;
    private readonly ICharacterRepositoryForUpdateFromExternalSource _characterRepository;
    private readonly IMasterModeInfoProvider _masterModeInfoProvider;

    public UpdateEnabledState(IReadOnlyExternalCharacterStoreRepository externalCharacterStoreRepository,
        ICharacterRepositoryForUpdateFromExternalSource characterRepository,
        IMasterModeInfoProvider masterModeInfoProvider)
    {
        _externalCharacterStoreRepository = externalCharacterStoreRepository;
        _characterRepository = characterRepository;
        _masterModeInfoProvider = masterModeInfoProvider;
    }

    public ILocalUpdateHandlerState HandleUpdateProcessDisabled()
    {
        return new UpdateDisabledState(_externalCharacterStoreRepository, _characterRepository, _masterModeInfoProvider);
    }

    public ILocalUpdateHandlerState HandleUpdateProcessEnabled()
    {
        return this;
    }

    public async Task<IEnumerable<string>> PerformUpdateAsync(IReadOnlyCollection<BasicCharacterData> localCharacters,
        IReadOnlyCollection<BasicCharacterData> remoteCharacters)
    {
        // Inner join on remote Id = local ExternalId. Locals without a match are skipped. Example:
        // remote Id 5 and locals with ExternalId 5 and 9 give one pair. Two locals with ExternalId
        // 5 would both be paired with that remote.
        IEnumerable<(BasicCharacterData remote, BasicCharacterData local)> charactersToUpdate = remoteCharacters.Join(localCharacters,
            r => r.Id, l => l.ExternalId,
            (remote, local) => (remote, local));
        foreach ((BasicCharacterData remote, BasicCharacterData local) character in charactersToUpdate)
        {
            // Each character needs two reads, one from the external store and one from the local
            // store, done in sequence.
            SimpleCharacter fullCharacterData =
                await _externalCharacterStoreRepository.GetCharacterFromExternalStoreAsync(character.remote.Id);
            SimpleCharacter localCharacterFullData = await _characterRepository.ReadChosenSimpleCharacterAsync(character.local.Id);
            // ImportLocalIds receives the stored local record before the write below, so the saved
            // data is the remote content combined with it.
            fullCharacterData.ImportLocalIds(localCharacterFullData);
            // The master-mode flag is read again for each character at the moment it is written.
            await _characterRepository.UpdateCharacterAsync(fullCharacterData, _masterModeInfoProvider.GetIsMasterMode());
        }

        // Names come from the remote side. The join is deferred and runs again whenever the result
        // is enumerated.
        return charactersToUpdate.Select(ch => ch.remote.Name);
    }
}
