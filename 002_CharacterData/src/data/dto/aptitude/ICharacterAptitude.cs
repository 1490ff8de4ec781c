namespace CharacterData.data.dto.aptitude;

public interface ICharacterAptitude : IDtoWithId {
    long AptitudeId { get; }
}
