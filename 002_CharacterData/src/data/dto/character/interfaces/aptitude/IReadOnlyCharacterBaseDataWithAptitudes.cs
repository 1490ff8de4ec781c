/*
 * Read-only character view that joins base data with aptitudes and adds lookup of one aptitude by
 * id; both type parameters are covariant.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.logic.talentSet;

namespace CharacterData.data.dto.character.interfaces.aptitude;

public interface IReadOnlyCharacterBaseDataWithAptitudes<out TalentSetDto, out AptitudeDto> 
    : IReadOnlyCharacterBaseData<TalentSetDto>, ICharacterWithReadableAptitudes<AptitudeDto>
    where TalentSetDto : ITalentSet
    where AptitudeDto : ICharacterAptitude
{
    AptitudeDto GetAptitudeById(long id);
}
