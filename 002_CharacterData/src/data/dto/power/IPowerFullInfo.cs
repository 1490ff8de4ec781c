/*
 * Power catalogue details: an Xp value, whether it can be taken multiple times, brief and full
 * descriptions, and a discipline.
 */
namespace CharacterData.data.dto.power;

public interface IPowerFullInfo : IPower
{
    public int Xp { get; }
    public bool IsMultiple { get; }

    public string BriefDescription { get; }
    public string FullDescription { get; }

    public string Discipline { get; }
}
