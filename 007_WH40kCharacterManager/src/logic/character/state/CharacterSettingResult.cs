/*
 * Pairs a new current character state with whether the character was set.
 */
namespace WH40kCharacterManager.logic.character.state;

public sealed record CharacterSettingResult(ICurrentCharacterState NewState, bool CharacterSet);
