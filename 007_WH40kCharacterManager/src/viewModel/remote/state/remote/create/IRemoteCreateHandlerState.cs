/*
 * State for the remote create step: enabling or disabling returns the next state.
 * PerformCreateAsync takes the local and remote character collections and yields a sequence of
 * strings.
 */
using CharacterData.data.dto.character;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WH40kCharacterManager.viewModel.remote.state.remote.create
{
    public interface IRemoteCreateHandlerState
    {
        IRemoteCreateHandlerState HandleCreateProcessEnabled();
        IRemoteCreateHandlerState HandleCreateProcessDisabled();
        Task<IEnumerable<string>> PerformCreateAsync(IReadOnlyCollection<BasicCharacterData> localCharacters, IReadOnlyCollection<BasicCharacterData> remoteCharacters);
    }
}
