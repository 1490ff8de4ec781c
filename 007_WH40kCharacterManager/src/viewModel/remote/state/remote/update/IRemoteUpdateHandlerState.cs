/*
 * State for the remote update step: enabling or disabling returns the next state.
 * PerformUpdateAsync takes the local and remote character collections and yields a sequence of
 * strings.
 */
using CharacterData.data.dto.character;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WH40kCharacterManager.viewModel.remote.state.remote.update
{
    public interface IRemoteUpdateHandlerState
    {
        IRemoteUpdateHandlerState HandleUpdateProcessEnabled();
        IRemoteUpdateHandlerState HandleUpdateProcessDisabled();
        Task<IEnumerable<string>> PerformUpdateAsync(IReadOnlyCollection<BasicCharacterData> localCharacters, IReadOnlyCollection<BasicCharacterData> remoteCharacters);
    }
}
