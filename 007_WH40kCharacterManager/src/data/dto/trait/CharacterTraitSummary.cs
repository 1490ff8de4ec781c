/*
 * A trait's full name and its description, as two strings.
 */
namespace WH40kCharacterManager.data.dto.trait;

public sealed record CharacterTraitSummary(string FullName, string Description);
