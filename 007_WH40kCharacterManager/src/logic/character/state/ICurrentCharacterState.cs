/*
 * State object for the current character, covering saving, reloading, setting by id, checks for
 * unsaved changes, reset, and backup and restore. Most operations return an
 * ICurrentCharacterState, so callers keep the returned value as the state to use next. It also
 * exposes the management set and the elite advance choice resolver.
 */
using WH40kCharacterManager.logic.character.state.save;
using WH40kCharacterManager.logic.elite.choiceResult;

namespace WH40kCharacterManager.logic.character.state;

public interface ICurrentCharacterState
{
    public Task<CharacterSaveResult> SaveCharacterAsync();
    Task<ICurrentCharacterState> ReloadCurrentCharacterAsync();
    Task<CharacterSettingResult> TryToSetCharacterAsync(long characterId);
    Task<bool> CheckIfCharacterIsUnsavedAsync();
    ICurrentCharacterState ResetCharacter();
    ICurrentCharacterState CreateCharacterBackupIfApplicableAndReset();
    ICurrentCharacterState RestoreCharacterFromBackupIfExists();
    CharacterManagementSet ManagementSet { get; }
    IEliteAdvanceChoiceResolver<data.dto.character.Character> EliteAdvanceChoiceResolver { get; }
}
