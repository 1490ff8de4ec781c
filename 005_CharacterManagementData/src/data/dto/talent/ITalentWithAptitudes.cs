using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.talent;

namespace CharacterManagementData.data.dto.talent;

/// <summary>
/// A talent whose XP cost depends on its two aptitudes and its tier.
/// </summary>
public interface ITalentWithAptitudes : ITalentFullInfo
{
    StandaloneAptitude? FirstAptitude { get; }

    StandaloneAptitude? SecondAptitude { get; }
}
