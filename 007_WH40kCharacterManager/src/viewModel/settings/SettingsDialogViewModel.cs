/*
 * Holds the dialog's editable core settings, read once from the repository, and a credential state
 * that each user name or password edit replaces. Saving asks the current state to persist the
 * credentials and keeps whatever state it returns. The core settings are written only if
 * persisting the credentials succeeded.
 */
using WH40kCharacterManager.data;
using WH40kCharacterManager.io;
using WH40kCharacterManager.viewModel.settings.state;

namespace WH40kCharacterManager.viewModel.settings;

/// <summary>The settings dialog: the core settings and the remote server credentials, saved together.</summary>
public sealed class SettingsDialogViewModel
{
    private readonly ICoreSettingsRepository _coreSettingsRepository;
    private ICredentialChangeState _credentialChangeState;

    public SettingsDialogViewModel(ICoreSettingsRepository coreSettingsRepository, ICredentialChangeState credentialChangeState)
    {
        _coreSettingsRepository = coreSettingsRepository;
        _credentialChangeState = credentialChangeState;
        CoreSettings = coreSettingsRepository.GetCoreSettings();
    }

    public CoreSettings CoreSettings { get; set; }

    public void HandleUsernameChanged(string username)
    {
        // Blank and whitespace-only user names count as empty, so "  " takes the same path as "".
        _credentialChangeState = string.IsNullOrWhiteSpace(username)
            ? _credentialChangeState.EmptyUsernameProvided()
            : _credentialChangeState.ValidUsernameProvided(username);
    }

    public void HandlePasswordChanged(string password)
    {
        _credentialChangeState = string.IsNullOrWhiteSpace(password)
            ? _credentialChangeState.EmptyPasswordProvided()
            : _credentialChangeState.ValidPasswordProvided(password);
    }

    /// <returns>Whether the settings were saved; the credentials first, the core settings only after them.</returns>
    public bool SaveSettings()
    {
        CharacterStatePersistanceResult result = _credentialChangeState.TryToPersistCredentials();
        // The returned state is kept even when persisting fails, so a retry starts from that
        // state.
        _credentialChangeState = result.State;
        // When the credentials fail, the core settings are not written either, and false tells the
        // caller that nothing was saved.
        if (!result.Persisted)
            return false;

        _coreSettingsRepository.SaveCoreSettings(CoreSettings);
        return true;
    }
}
