/*
 * State for the local create step: enabling or disabling returns the next state.
 * PerformCreateAsync takes the local and remote character collections and yields a sequence of
 * strings.
 */
using CharacterData.data.dto.character;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WH40kCharacterManager.viewModel.remote.state.local.create
{
    public interface ILocalCreateHandlerState
    {
        ILocalCreateHandlerState HandleCreateProcessEnabled();
        ILocalCreateHandlerState HandleCreateProcessDisabled();
        Task<IEnumerable<string>> PerformCreateAsync(IReadOnlyCollection<BasicCharacterData> localCharacters, IReadOnlyCollection<BasicCharacterData> remoteCharacters);
    }
}
