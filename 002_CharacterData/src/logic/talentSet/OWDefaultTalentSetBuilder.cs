/*
 * Each call returns a new TalentSet with the fixed name OWDefault.
 */
namespace CharacterData.logic.talentSet;

public sealed class OWDefaultTalentSetBuilder
{
	public TalentSet GetTalentSet() => new("OWDefault", "Only War talents");
}
