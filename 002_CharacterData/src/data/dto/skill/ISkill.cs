/*
 * Labelled skill catalogue item carrying an id, a name and a specialist flag.
 */
namespace CharacterData.data.dto.skill;

public interface ISkill : IElementWithLabel
{
    public long SkillId { get; }
    public string Name { get; }
    public bool IsSpecialist { get; }
}
