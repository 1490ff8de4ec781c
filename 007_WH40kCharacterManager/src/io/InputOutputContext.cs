/*
 * Bundles the local character database repository, the remote character store, the backup creator
 * and the settings repository so that they travel as one value. Each is set once in the
 * constructor and exposed read-only. The local repository is typed as the concrete database class,
 * while the other three are typed as interfaces.
 */
using WH40kCharacterManager.io.database;

namespace WH40kCharacterManager.io;

/// <summary>The stores the remote character windows work with, handed on together.</summary>
public sealed class InputOutputContext
{
    public InputOutputContext(CharacterDatabaseRepository characterRepository,
                              IExternalCharacterStoreRepository externalCharacterStoreRepository,
                              ICharacterStoreBackupCreator characterStoreBackupCreator,
                              ICoreSettingsRepository settingsRepository)
    {
        CharacterRepository = characterRepository;
        ExternalCharacterStoreRepository = externalCharacterStoreRepository;
        CharacterStoreBackupCreator = characterStoreBackupCreator;
        SettingsRepository = settingsRepository;
    }

    public CharacterDatabaseRepository CharacterRepository { get; }

    public IExternalCharacterStoreRepository ExternalCharacterStoreRepository { get; }

    public ICharacterStoreBackupCreator CharacterStoreBackupCreator { get; }

    public ICoreSettingsRepository SettingsRepository { get; }
}
