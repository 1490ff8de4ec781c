/*
 * Thrown when no character is loaded, or when no stored character has the given id.
 */
namespace WH40kCharacterManager.exceptions;

public sealed class CharacterMissingException : Exception
{
    public CharacterMissingException()
        : base("No character is loaded.")
    {
    }

    public CharacterMissingException(long characterId)
        : base($"Character {characterId} doesn't exist.")
    {
    }
}
