/*
 * Post-save handler whose Handle does nothing, for saves that need no follow-up work.
 */
namespace WH40kCharacterManager.logic.character.state.save
{
    public sealed class EmptyPostCharacterSaveHandler :
        IPostCharacterSaveHandler
    {
        public void Handle() { }
    }
}
