/*
 * Specialises the elite advance resolver to the main Character, with extended characteristics,
 * skills, talents and powers and updatable talent and power sources. It builds its skill source
 * from the static skill data. When the base class calls for it, it refreshes which talents and
 * powers the character's sources show.
 */
using CharacterManagementData.logic;
using CharacterManagementData.logic.elite;
using WH40kCharacterManager.data.dto;
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.data.dto.power;
using WH40kCharacterManager.data.dto.skill;
using WH40kCharacterManager.data.dto.talent;
using WH40kCharacterManager.io;
using WH40kCharacterManager.io.database;
using WH40kCharacterManager.logic.character.state;

namespace WH40kCharacterManager.logic.elite.choiceResult;

/// <summary>
/// Resolves the elite advances of the current character; afterwards the character's talent and power sources
/// show the sets the new advances opened.
/// </summary>
public sealed class EliteAdvanceMainUserChoiceResolver : EliteAdvanceUserChoiceResolver<
        ExtendedCharacterCharacteristic,
        ExtendedCharacterSkill,
        ExtendedCharacterTalent,
        ExtendedCharacterPower,
        IUpdateableCharacterTalentSource,
        IUpdateablePowerSource>,
    IEliteAdvanceChoiceResolver<Character>
{
    /// <summary>
    /// The skill source is a CharacterSkillDatabaseSource over the static skill source; callers do
    /// not supply it.
    /// </summary>
    public EliteAdvanceMainUserChoiceResolver(IStaticCharacterRelatedDataProvider staticCharacterRelatedDataProvider,
        IUpdateablePowerSource powerSource, IUpdateableCharacterTalentSource talentSource,
        IRequirementsDataSource requirementsDataSource, IPsykerAdvanceFactory psykerAdvanceFactory,
        CharacterOwnerChoiceHandlers choiceHandlers)
        : base(staticCharacterRelatedDataProvider,
            new CharacterSkillDatabaseSource(staticCharacterRelatedDataProvider.SkillSource), powerSource,
            talentSource, requirementsDataSource, psykerAdvanceFactory, choiceHandlers)
    {
    }

    /// <summary>
    /// The base class calls this after a results set's powers are added and before any triggered or
    /// chosen advance is resolved, so those nested sets draw talents and powers from the refreshed
    /// sources.
    /// </summary>
    protected override void AdjustTalentAndPowerSourceIfNecessary()
    {
        // Both sources are refreshed against the character the requirements data source holds.
        TalentSourceOfCharacter.UpdateVisibleTalents(RequirementsDataSource.Character);
        PowerSourceOfCharacter.UpdateVisiblePowers(RequirementsDataSource.Character);
    }
}
