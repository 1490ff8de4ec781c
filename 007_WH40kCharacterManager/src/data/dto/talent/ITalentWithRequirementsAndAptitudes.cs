/*
 * Talent definition with an optional speciality and requirement checks against a requirements data
 * source. It can also create a new character talent or, through an adapter, fetch the character's
 * matching talent, with the speciality defaulting to null.
 */
using CharacterData.data.dto.talent;
using CharacterManagementData.data.dto.character;
using CharacterManagementData.data.dto.talent;
using CharacterManagementData.logic;
using CharacterManagementData.logic.talent;

namespace WH40kCharacterManager.data.dto.talent;

public interface ITalentWithRequirementsAndAptitudes : CharacterManagementData.data.dto.talent.ITalentWithRequirementsAndAptitudes, ITalent
{
    string? Speciality { get; }

    int GetStandardHowManyToCheckRequirementsFor();

    bool CheckRequirements(IRequirementsDataSource requirementsDataSource);

    ExtendedCharacterTalent CreateCharacterTalent(string? speciality = null);

    IReadOnlyCharacterTalent GetCharacterTalent(IReadOnlyCharacterTalentAdapter character, string? speciality = null);
}
