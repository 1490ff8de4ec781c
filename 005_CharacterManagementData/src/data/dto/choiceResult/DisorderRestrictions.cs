namespace CharacterManagementData.data.dto.choiceResult;

/// <summary>
/// Limits the disorder a player may enter at a creation step: its name must match <see cref="Pattern"/>;
/// <see cref="Hint"/> tells the player what to enter.
/// </summary>
public sealed class DisorderRestrictions(string pattern, string hint)
{
    public string Pattern { get; } = pattern;

    public string Hint { get; } = hint;

    public bool IsAllowed(string disorderName) => System.Text.RegularExpressions.Regex.IsMatch(disorderName, Pattern);
}
