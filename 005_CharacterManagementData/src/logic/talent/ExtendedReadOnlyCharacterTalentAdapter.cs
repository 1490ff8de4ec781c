/*
 * Gives read-only access to a character's named talents by passing both lookups straight to the
 * wrapped character: one by name with an optional speciality, and one by speciality group.
 */
using CharacterData.data.dto.character.interfaces.talent;
using CharacterData.data.dto.talent;

namespace CharacterManagementData.logic.talent;

public sealed class
    ExtendedReadOnlyCharacterTalentAdapter : IReadOnlyCharacterTalentAdapter
{
    private readonly ICharacterWithNamesAndReadableTalents<IReadOnlyCharacterTalentWithName> _character;

    public ExtendedReadOnlyCharacterTalentAdapter(
        ICharacterWithNamesAndReadableTalents<IReadOnlyCharacterTalentWithName> character)
    {
        _character = character;
    }

    public IReadOnlyCharacterTalent? GetCharacterTalentByName(
        string name,
        string? speciality = null)
    {
        // A null speciality is passed on unchanged, so how it matches depends entirely on the
        // character's GetTalentByName.
        return _character.GetTalentByName(name, speciality);
    }

    public IReadOnlyList<IReadOnlyCharacterTalent> GetCharacterTalentsFromSpecialityGroup(string name)
    {
        return _character.GetTalentsFromSpecialityGroup(name);
    }
}
