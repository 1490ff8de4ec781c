/*
 * State for the local update step: enabling or disabling returns the next state.
 * PerformUpdateAsync takes the local and remote character collections and yields a sequence of
 * strings.
 */
using CharacterData.data.dto.character;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WH40kCharacterManager.viewModel.remote.state.local.update
{
    public interface ILocalUpdateHandlerState
    {
        ILocalUpdateHandlerState HandleUpdateProcessEnabled();
        ILocalUpdateHandlerState HandleUpdateProcessDisabled();
        Task<IEnumerable<string>> PerformUpdateAsync(IReadOnlyCollection<BasicCharacterData> localCharacters, IReadOnlyCollection<BasicCharacterData> remoteCharacters);
    }
}
