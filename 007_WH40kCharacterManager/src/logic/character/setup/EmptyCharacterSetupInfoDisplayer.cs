/*
 * Setup-info displayer that shows nothing when called, because its method body is empty.
 */
using WH40kCharacterManager.logic.character.setup;

namespace WH40kCharacterManager.logic.character.setup
{
    public sealed class EmptyCharacterSetupInfoDisplayer : ICharacterSetupInfoDisplayer
    {
        public void DisplayCharacterSetupInfo() { }
    }
}
