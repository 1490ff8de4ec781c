/*
 * Runs the character choice dialog flow asynchronously; the returned Task carries no value.
 */
using System.Threading.Tasks;
using CharacterData.io;
using CharacterManagementData.logic;

namespace WH40kCharacterManager.gui.modal.choice;

public interface ICharacterChoiceDialogHandler
{
    Task HandleAsync();
}
