/*
 * Full talent data plus the ordered requirements for taking it.
 */
using CharacterData.data.dto.talent;
using CharacterManagementData.data.talentRequirements;

namespace CharacterManagementData.data.dto.talent;

public interface ITalentWithRequirements : ITalentFullInfo
{
    IReadOnlyList<ITalentRequirement> Requirements { get; }
}
