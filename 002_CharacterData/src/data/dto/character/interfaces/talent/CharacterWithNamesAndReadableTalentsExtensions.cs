/*
 * Finds a named character's talent by its name and speciality.
 */
using CharacterData.data.dto.talent;

namespace CharacterData.data.dto.character.interfaces.talent;

public static class CharacterWithNamesAndReadableTalentsExtensions
{
    /// <summary>
    /// Returns default when nothing matches. A null speciality matches only talents without one,
    /// and duplicate matches make SingleOrDefault throw.
    /// </summary>
    public static TalentDto? GetTalentByName<TalentDto>(this ICharacterWithNamesAndReadableTalents<TalentDto> character,
        string name, string? speciality = null)
        where TalentDto : IReadOnlyCharacterTalentWithName
        => character.Talents.SingleOrDefault(t => t.Name == name && t.Speciality == speciality);
}
