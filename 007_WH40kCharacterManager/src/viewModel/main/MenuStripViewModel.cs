/*
 * Acts as the menu strip's bridge to character and update logic: commands either go directly to
 * the character context, the save handler or the update manager, or ask the notifier to change the
 * main window. Saving through the context and checking for updates both catch every exception and
 * pass it to the unexpected-exception handler. The other commands let exceptions reach the caller.
 * Character resets from the state-change publisher are re-raised as this class's own
 * CharacterReset event.
 */
using System;
using System.Threading.Tasks;
using WH40kCharacterManager.error;
using WH40kCharacterManager.infrastructure.events;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.character.save;
using WH40kCharacterManager.update;

namespace WH40kCharacterManager.viewModel.main;

public sealed class MenuStripViewModel
{
    private readonly CharacterContext _characterContext;
    private readonly ICurrentCharacterSaveHandler _characterSaveHandler;
    private readonly UpdateManager _updateManager;
    private readonly IUnexpectedExceptionHandler _unexpectedExceptionHandler;
    
    private readonly ICharacterDependentComponentsUpdateEventNotifier _characterDependentComponentsUpdateEventNotifier;
    
    public event HandleCharacterSet CharacterReset;
    
    public MenuStripViewModel(CharacterContext characterContext, ICurrentCharacterSaveHandler characterSaveHandler, UpdateManager updateManager, IUnexpectedExceptionHandler unexpectedExceptionHandler, ICharacterDependentComponentsUpdateEventNotifier characterDependentComponentsUpdateEventNotifier, ICharacterStateChangePublisher characterStateChangePublisher)
    {
        _characterContext = characterContext;
        _characterSaveHandler = characterSaveHandler;
        _updateManager = updateManager;
        _unexpectedExceptionHandler = unexpectedExceptionHandler;
        _characterDependentComponentsUpdateEventNotifier = characterDependentComponentsUpdateEventNotifier;

        // The lambda reads CharacterReset when it fires, so handlers subscribed after construction
        // still receive resets.
        characterStateChangePublisher.CharacterReset += () =>
        {
            CharacterReset?.Invoke();
        };
    }
    
    public Task<bool> CheckIfCurrentCharacterIsUnsavedAsync()
    {
        return _characterContext.CheckIfCharacterIsUnsavedAsync();
    }
    
    public Task UpdateCurrentCharacterAsync()
    {
        // Saves through the save handler rather than the context, and does not catch exceptions,
        // unlike SaveCharacterAsync.
        return _characterSaveHandler.SaveChangesAsync(_characterContext.CurrentCharacter);
    }
    
    public void PrepareForCharacterCreation()
    {
        // The main window is asked to disable before the context backs up and resets the
        // character.
        _characterDependentComponentsUpdateEventNotifier.RequestDisablingMainWindow();
        _characterContext.CreateBackupIfApplicableAndReset();
    }
    
    public void AddXp(int xp)
    {
        // The amount is added unchecked, so a negative value lowers XpToSpend; recreation is
        // requested afterwards so components show the new total.
        _characterContext.CurrentCharacter.XpToSpend += xp;
        _characterDependentComponentsUpdateEventNotifier.RequestCharacterDependentComponentsRecreation();
    }

    public async Task SaveCharacterAsync()
    {
        try
        {
            await _characterContext.SaveCurrentCharacterAsync();
        }
        catch (Exception e)
        {
            await HandleExceptionAsync(e);
        }
    }
    
    public async Task CheckForUpdateAsync()
    {
        try
        {
            await _updateManager.CheckForUpdateAsync();
        }
        catch (Exception e)
        {
            await HandleExceptionAsync(e);
        }
    }

    private Task HandleExceptionAsync(Exception e)
    {
        return _unexpectedExceptionHandler.HandleAsync(e);
    }
}
