namespace WH40kCharacterManager.io;

// Named only by CharacterDatabaseRepository's list of roles; callers use its narrower interfaces.
public interface ICharacterRepository
{
}
