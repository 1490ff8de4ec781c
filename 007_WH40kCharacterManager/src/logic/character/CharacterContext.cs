/*
 * Holds the current character state object and replaces it with whatever state each operation
 * returns. Callers keep this one object while the character moves between states such as none,
 * inactive and active. The character properties all pass through to the state's management set,
 * and the no-character state throws on that set, so these properties can only be read once a
 * character is set. It also builds the CharacterChangeEventManager around itself, and that manager
 * reads the current character through this object.
 */
using CharacterManagementData.io.malignancy;
using CharacterManagementData.io.mutation;
using CharacterManagementData.logic;
using CharacterManagementData.logic.creation;
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.io;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.character.state;
using WH40kCharacterManager.logic.elite.choiceResult;

namespace WH40kCharacterManager.logic.character;

/// <summary>The character being worked on: its current state and what belongs to it.</summary>
public sealed class CharacterContext : ICurrentReadOnlyCharacterSource
{
    private ICurrentCharacterState _state;

    public CharacterContext(ICurrentCharacterState initialState, CharacterStateChangeEventManager characterStateChangeEventManager)
    {
        _state = initialState;
        // It passes this object, not the state, so the manager always sees whichever state is
        // current.
        CharacterChangeEventManager = new CharacterChangeEventManager(this, characterStateChangeEventManager);
    }

    public CharacterChangeEventManager CharacterChangeEventManager { get; }

    public Character CurrentCharacter => _state.ManagementSet.Character;

    public CreationType CurrentCreationType => _state.ManagementSet.CreationType;

    public IRequirementsDataSource RequirementsDataSource => _state.ManagementSet.RequirementsDataSource;

    public IUpdateableCharacterTalentSource TalentSource => _state.ManagementSet.TalentSource;

    public IUpdateablePowerSource PowerSource => _state.ManagementSet.PowerSource;

    public IFullMutationSource MutationSource => _state.ManagementSet.MutationSource;

    public IFullMalignancySource MalignancySource => _state.ManagementSet.MalignancySource;

    public IEliteAdvanceChoiceResolver<Character> EliteAdvanceChoiceResolver => _state.EliteAdvanceChoiceResolver;

    public async Task<bool> TryToSetCharacterAsync(long characterId)
    {
        CharacterSettingResult result = await _state.TryToSetCharacterAsync(characterId);
        // The returned state replaces the old one whether or not the character was set.
        _state = result.NewState;
        return result.CharacterSet;
    }

    public async Task SaveCurrentCharacterAsync()
    {
        var result = await _state.SaveCharacterAsync();
        _state = result.NewState;
        // The post-save handler runs only after the new state is stored. For an inactive character
        // this is the activation handler.
        result.PostSaveHandler.Handle();
    }

    /// <summary>
    /// Reload, reset, backup and restore each take the state that the current one returns. With no
    /// character, reload, backup and restore keep the same state.
    /// </summary>
    public async Task ReloadCurrentCharacterAsync() => _state = await _state.ReloadCurrentCharacterAsync();

    public Task<bool> CheckIfCharacterIsUnsavedAsync() => _state.CheckIfCharacterIsUnsavedAsync();

    public void ResetCharacter() => _state = _state.ResetCharacter();

    public void CreateBackupIfApplicableAndReset() => _state = _state.CreateCharacterBackupIfApplicableAndReset();

    public void RestoreCharacterFromBackupIfExists() => _state = _state.RestoreCharacterFromBackupIfExists();
}
