/*
 * State for the remote delete step: enabling or disabling returns the next state.
 * PerformDeleteAsync takes the local and remote character collections and yields a sequence of
 * strings.
 */
using CharacterData.data.dto.character;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WH40kCharacterManager.viewModel.remote.state.remote.delete
{
    public interface IRemoteDeleteHandlerState
    {
        IRemoteDeleteHandlerState HandleDeleteProcessEnabled();
        IRemoteDeleteHandlerState HandleDeleteProcessDisabled();
        Task<IEnumerable<string>> PerformDeleteAsync(IReadOnlyCollection<BasicCharacterData> localCharacters, IReadOnlyCollection<BasicCharacterData> remoteCharacters);
    }
}
