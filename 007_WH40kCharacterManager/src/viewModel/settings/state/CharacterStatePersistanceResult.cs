namespace WH40kCharacterManager.viewModel.settings.state;

/// <summary>The credential change state after an attempt to save the credentials, and whether they were saved.</summary>
public sealed record CharacterStatePersistanceResult(ICredentialChangeState State, bool Persisted);
