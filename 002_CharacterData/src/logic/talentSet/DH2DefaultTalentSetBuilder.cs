/*
 * Each call returns a new TalentSet with the fixed name DH2Default.
 */
namespace CharacterData.logic.talentSet;

public sealed class DH2DefaultTalentSetBuilder
{
	public TalentSet GetTalentSet() => new("DH2Default", "Dark Heresy 2 talents");
}
