/*
 * Specializes the alternative-modifier handler for talents: talent base data is turned into a full
 * ExtendedCharacterTalent and added to the character, both through an injected ITalentGenerator.
 */
namespace CharacterManagementData.logic.characteristics;

using CharacterData.data.dto.character.interfaces.characteristic;
using CharacterData.data.dto.character.interfaces.talent;
using data.dto.characteristic;
using data.dto.choiceResult;
using data.dto.talent;
using CharacterData.data.dto.talent;
using talent;

public sealed partial class AlternativeCharacteristicModifierForTalentHandler<CharacterDto>
    : AlternativeCharacteristicModifierHandler<
        TalentBaseData,
        ExtendedCharacterTalent,
        CharacterDto>
    where CharacterDto : ICharacterWithNamesAndReadableCharacteristics<ExtendedCharacterCharacteristic>,
        IEditableCharacterWithNamesAndTalents<ExtendedCharacterTalent>
{
    /// <summary>
    /// All talent creation and adding is delegated to this generator; the handler keeps no other
    /// state.
    /// </summary>
    private readonly ITalentGenerator _talentGenerator;

    public AlternativeCharacteristicModifierForTalentHandler(ITalentGenerator talentGenerator)
    {
        _talentGenerator = talentGenerator;
    }

    /// <summary>
    /// Handle calls this only when the character does not already contain the talent.
    /// </summary>
    protected override void AddUpdateToCharacter(ExtendedCharacterTalent update, CharacterDto character)
    {
        _talentGenerator.AddTalentToCharacter(update, character);
    }

    /// <summary>
    /// Turns the modifier's base data into the full talent that Handle then passes to
    /// AddUpdateToCharacter.
    /// </summary>
    protected override ExtendedCharacterTalent GetUpdateByBaseData(TalentBaseData baseData)
    {
        return _talentGenerator.GetTalentByBaseData(baseData);
    }
}
