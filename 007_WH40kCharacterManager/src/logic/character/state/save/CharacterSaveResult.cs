/*
 * Pairs the state to use after a save with the step to run once that state is stored.
 */
namespace WH40kCharacterManager.logic.character.state.save;

public sealed record CharacterSaveResult(ICurrentCharacterState NewState, IPostCharacterSaveHandler PostSaveHandler);
