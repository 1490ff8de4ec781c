/*
 * Named talent set that also carries a separate label string.
 */
namespace CharacterData.logic.talentSet;

public interface ITalentSet
{
    string Name { get; }
    string Label { get; }
}
