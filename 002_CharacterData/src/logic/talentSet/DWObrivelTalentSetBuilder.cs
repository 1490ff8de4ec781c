/*
 * Each call returns a new TalentSet with the fixed name DWObrivel.
 */
namespace CharacterData.logic.talentSet;

public sealed class DWObrivelTalentSetBuilder
{
	public TalentSet GetTalentSet() => new("DWObrivel", "Deathwatch talents modified by Obrivel");
}
