/*
 * What an error report carries: the exception, an optional title and character details.
 */
using WH40kCharacterManager.error.character;

namespace WH40kCharacterManager.error;

public sealed record ErrorMessageContent(Exception Exception, string? MessageTitle, CharacterDetailsForErrorMessage CharacterDetailsForMessage);
