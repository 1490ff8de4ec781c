/*
 * Names one chosen creation step and the bonus it grants, if any.
 */
namespace CharacterManagementData.data.dto.choiceResult;

public sealed class CreationStepBaseData(string name, string? bonus)
{
    public string Name { get; } = name;

    public string? Bonus { get; } = bonus;
}
