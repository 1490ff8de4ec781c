/*
 * Concrete talent source that pairs each StandaloneTalent with the requested speciality in a new
 * ExtendedCharacterTalent; loading and lookups come from TalentDatabaseSource.
 */
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.talent;
using CharacterData.data.entities.talent;
using CharacterData.logic.talentSet;
using GenericServices;

namespace CharacterManagementData.io.database.talent;

public sealed class TalentCreationDatabaseSource : TalentDatabaseSource<StandaloneTalent, ExtendedCharacterTalent>
{
    public TalentCreationDatabaseSource(IReadOnlyCrudServicesAsync databaseService,
        ICharacterWithReadableTalentSets<ITalentSet> character) : base(databaseService, character) { }

    protected override ExtendedCharacterTalent GetCharacterTalent(StandaloneTalent originalTalent, string speciality) =>
        new(originalTalent, speciality);
}
