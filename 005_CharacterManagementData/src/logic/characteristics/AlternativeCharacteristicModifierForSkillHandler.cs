/*
 * Specializes the alternative-modifier handler for skills: skill base data is turned into a full
 * ExtendedCharacterSkill and added to the character, both through an injected ISkillGenerator.
 */
namespace CharacterManagementData.logic.characteristics;

using CharacterData.data.dto.character.interfaces.characteristic;
using CharacterData.data.dto.character.interfaces.skill;
using data.dto.characteristic;
using data.dto.choiceResult;
using data.dto.skill;
using CharacterData.data.dto.skill;
using skill;

public sealed partial class AlternativeCharacteristicModifierForSkillHandler<CharacterDto>
    : AlternativeCharacteristicModifierHandler<
        SkillBaseData,
        ExtendedCharacterSkill,
        CharacterDto>
    where CharacterDto : ICharacterWithNamesAndReadableCharacteristics<ExtendedCharacterCharacteristic>,
        IEditableCharacterWithNamesAndSkills<ExtendedCharacterSkill>
{
    /// <summary>
    /// All skill creation and adding is delegated to this generator; the handler keeps no other
    /// state.
    /// </summary>
    private readonly ISkillGenerator _skillGenerator;

    public AlternativeCharacteristicModifierForSkillHandler(ISkillGenerator skillGenerator)
    {
        _skillGenerator = skillGenerator;
    }

    /// <summary>
    /// Handle calls this only when the character does not already contain the skill.
    /// </summary>
    protected override void AddUpdateToCharacter(ExtendedCharacterSkill update, CharacterDto character)
    {
        _skillGenerator.AddSkillToCharacter(update, character);
    }

    /// <summary>
    /// Turns the modifier's base data into the full skill that Handle then passes to
    /// AddUpdateToCharacter.
    /// </summary>
    protected override ExtendedCharacterSkill GetUpdateByBaseData(SkillBaseData baseData)
    {
        return _skillGenerator.GetSkillByBaseData(baseData);
    }
}
