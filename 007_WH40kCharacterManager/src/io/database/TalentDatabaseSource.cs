/*
 * Binds the generic database talent source to StandaloneTalent and ExtendedCharacterTalent. The
 * only behavior it adds is how a character talent is built from a standalone talent plus a
 * speciality.
 */
using CharacterData.data.dto.character.interfaces;
using CharacterManagementData.io.database.talent;
using CharacterData.logic.talentSet;
using GenericServices;
using WH40kCharacterManager.data.dto.talent;

namespace WH40kCharacterManager.io.database;

public class TalentDatabaseSource : TalentDatabaseSource<StandaloneTalent, ExtendedCharacterTalent>
{
    public TalentDatabaseSource(IReadOnlyCrudServicesAsync databaseService,
        ICharacterWithReadableTalentSets<ITalentSet> character)
        : base(databaseService, character)
    {
    }


    /// <summary>
    /// This constructor is protected so that only subclasses can create a source with no character
    /// attached, as UpdateableDatabaseTalentSource does.
    /// </summary>
    protected TalentDatabaseSource(IReadOnlyCrudServicesAsync databaseService)
        : base(databaseService)
    {
    }

    /// <summary>
    /// The base class calls this to wrap a database talent with the character's chosen speciality.
    /// </summary>
    protected override ExtendedCharacterTalent GetCharacterTalent(StandaloneTalent originalTalent, string speciality)
    {
        return new ExtendedCharacterTalent(originalTalent, speciality);
    }
}
