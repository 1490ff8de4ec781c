// Stand-ins for members .NET Framework 4.8 lacks (they came with .NET Core 2.0 / .NET 8): string.EndsWith(char),
// string.Join(char, ...) and ArgumentException.ThrowIfNullOrWhiteSpace; same behaviour.
using System.Runtime.CompilerServices;

namespace System;

/// <summary>
/// Extension members adding EndsWith(char), string.Join with a char separator, and
/// ArgumentException.ThrowIfNullOrWhiteSpace.
/// </summary>
internal static class NetFrameworkStringCompat
{
    /// <summary>
    /// Empty text returns false before any indexing, so it never throws.
    /// </summary>
    public static bool EndsWith(this string text, char value) => text.Length > 0 && text[text.Length - 1] == value;

    /// <summary>
    /// A C# extension block, so the member inside is called as string.Join.
    /// </summary>
    extension(string)
    {
        // Joins with the separator as a one-character string; for example, ',' with "a", "b" gives
        // "a,b".
        public static string Join(char separator, IEnumerable<string> values) => string.Join(separator.ToString(), values);
    }

    extension(ArgumentException)
    {
        // Null throws ArgumentNullException, and empty or whitespace throws ArgumentException.
        // Both name the caller's argument expression.
        public static void ThrowIfNullOrWhiteSpace(string? argument, [CallerArgumentExpression(nameof(argument))] string? paramName = null)
        {
            if (argument is null)
                throw new ArgumentNullException(paramName);
            if (string.IsNullOrWhiteSpace(argument))
                throw new ArgumentException("The value cannot be an empty string or composed entirely of whitespace.", paramName);
        }
    }
}
