using CharacterData.data.enums;

namespace CharacterData.data.dto.aptitude;

public interface ICharacterAptitudeWithName : ICharacterAptitude {
    string Name { get; }
    AptitudeType Type { get; }
}
