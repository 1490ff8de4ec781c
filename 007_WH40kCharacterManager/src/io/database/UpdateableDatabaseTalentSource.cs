/*
 * Makes the base talent source's visible-talent refresh callable through
 * IUpdateableCharacterTalentSource. It can be created either bound to a character or empty.
 */
using CharacterData.data.dto.character.interfaces;
using CharacterManagementData.io.database.talent;
using CharacterData.logic.talentSet;
using GenericServices;
using WH40kCharacterManager.data.dto.talent;

namespace WH40kCharacterManager.io.database;

public sealed class UpdateableDatabaseTalentSource
    : TalentDatabaseSource, IUpdateableCharacterTalentSource
{
    public UpdateableDatabaseTalentSource(
        IReadOnlyCrudServicesAsync databaseService,
        ICharacterWithReadableTalentSets<ITalentSet> character)
        : base(databaseService, character)
    {
    }

    /// <summary>
    /// This empty form is the one StaticCharacterRelatedDataProvider.GetEmptyTalentSource returns.
    /// It starts with no character until UpdateVisibleTalents is called.
    /// </summary>
    public UpdateableDatabaseTalentSource(IReadOnlyCrudServicesAsync databaseService)
        : base(databaseService)
    {
    }

    /// <summary>
    /// The base call recomputes visible talents from the given character's talent sets.
    /// </summary>
    public void UpdateVisibleTalents(ICharacterWithReadableTalentSets<ITalentSet> character)
        => base.UpdateVisibleTalents(character);
}
