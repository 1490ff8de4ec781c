/*
 * Stands for having no character loaded. Anything that needs the management set or the elite
 * advance resolver throws CharacterMissingException. Save, reload, backup and restore return a
 * state with no character and report nothing unsaved. Reset builds a new instance with the same
 * dependencies instead of returning this one.
 */
using WH40kCharacterManager.exceptions;
using WH40kCharacterManager.logic.character.state.save;
using WH40kCharacterManager.logic.elite.choiceResult;
using Character = WH40kCharacterManager.data.dto.character.Character;

namespace WH40kCharacterManager.logic.character.state;

public class NoCurrentCharacterState : CurrentCharacterState
{
    public NoCurrentCharacterState(CharacterStateRepositories characterStateRepositories,
                                   CharacterOwnerChoiceHandlers choiceHandlers,
                                   CurrentCharacterStateNotifiers characterStateNotifiers,
                                   IEliteAdvanceChoiceResolverFactory eliteAdvanceChoiceResolverFactory)
        : base(characterStateRepositories, choiceHandlers, characterStateNotifiers, eliteAdvanceChoiceResolverFactory)
    {
    }

    /// <summary>
    /// Every CharacterContext property that reads the character goes through this, so all of them
    /// throw until a character is set.
    /// </summary>
    public override CharacterManagementSet ManagementSet => throw new CharacterMissingException();

    public override IEliteAdvanceChoiceResolver<Character> EliteAdvanceChoiceResolver => throw new CharacterMissingException();

    public override ICurrentCharacterState ResetCharacter()
        => new NoCurrentCharacterState(StateRepositories, ChoiceHandlers, CharacterStateNotifiers, EliteAdvanceChoiceResolverFactory);

    public override Task<CharacterSaveResult> SaveCharacterAsync()
        => Task.FromResult(new CharacterSaveResult(this, EmptySaveHandler));

    public override Task<ICurrentCharacterState> ReloadCurrentCharacterAsync()
        => Task.FromResult<ICurrentCharacterState>(this);

    /// <summary>
    /// With no character there is nothing to lose, so callers never need to ask for a save.
    /// </summary>
    public override Task<bool> CheckIfCharacterIsUnsavedAsync() => Task.FromResult(false);

    public override ICurrentCharacterState CreateCharacterBackupIfApplicableAndReset() => this;

    public override ICurrentCharacterState RestoreCharacterFromBackupIfExists() => this;

    /// <summary>
    /// With no character there are no character events to disconnect.
    /// </summary>
    protected override void DisconnectCharacterEventsIfNecessary()
    {
    }
}
