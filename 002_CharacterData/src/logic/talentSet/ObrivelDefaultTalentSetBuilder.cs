/*
 * Each call returns a new TalentSet with the fixed name ObrivelDefault.
 */
namespace CharacterData.logic.talentSet;

public sealed class ObrivelDefaultTalentSetBuilder
{
	public TalentSet GetTalentSet() => new("ObrivelDefault", "Dark Heresy 2 talents modified by Obrivel");
}
