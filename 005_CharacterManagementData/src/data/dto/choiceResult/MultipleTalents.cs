/*
 * A list of talents taken as one choice. Its label joins them, e.g. talents A and B give "A and
 * B", and it never has a speciality.
 */
namespace CharacterManagementData.data.dto.choiceResult;

public sealed class MultipleTalents : List<TalentBaseData>, IOneOrMoreTalents
{
    public string Label => string.Join(" and ", this.Select(t => t.Label));

    public string Speciality => string.Empty;

    public bool IsSpecialist => false;

    public IEnumerable<TalentBaseData> AsEnumerable() => this;

    public override string ToString() => Label;
}
