/*
 * Each call returns a new TalentSet with the fixed name OWObrivel.
 */
namespace CharacterData.logic.talentSet;

public sealed class OWObrivelTalentSetBuilder
{
	public TalentSet GetTalentSet() => new("OWObrivel", "Only War talents modified by Obrivel");
}
