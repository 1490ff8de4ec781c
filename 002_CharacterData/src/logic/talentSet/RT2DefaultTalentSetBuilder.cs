/*
 * Each call returns a new TalentSet with the fixed name RT2Default.
 */
namespace CharacterData.logic.talentSet;

public sealed class RT2DefaultTalentSetBuilder
{
	public TalentSet GetTalentSet() => new("RT2Default", "Rogue Trader talents");
}
