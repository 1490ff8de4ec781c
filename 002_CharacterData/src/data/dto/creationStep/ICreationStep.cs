/*
 * Creation step with name, type and bonus as strings; GetStageType maps a creation-type string to
 * a CreationStage.
 */
using CharacterData.data.enums;

namespace CharacterData.data.dto.creationStep;

public interface ICreationStep : IDtoWithId
{
    public string Name { get; }
    public string Type { get; }
    public string Bonus { get; }
    public CreationStage GetStageType(string creationType);
}
