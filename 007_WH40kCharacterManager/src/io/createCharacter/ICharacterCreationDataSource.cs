namespace WH40kCharacterManager.io.createCharacter;

// Named only by CharacterDatabaseRepository's list of roles; no caller reads a member through it yet.
public interface ICharacterCreationDataSource
{
}
