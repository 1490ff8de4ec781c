using CharacterData.data;

namespace CharacterManagementData.data.dto.choiceResult;

/// <summary>
/// One talent, or several talents received together as a single choice.
/// </summary>
public interface IOneOrMoreTalents : IElementWithSpeciality
{
    IEnumerable<TalentBaseData> AsEnumerable();
}
