/*
 * Treats a skill as already held when the character has one with the same type and the same
 * speciality.
 */
namespace CharacterManagementData.logic.characteristics;

using data.dto.choiceResult;

public sealed partial class AlternativeCharacteristicModifierForSkillHandler<CharacterDto>
{
    protected override bool DoesCharacterContainPrimaryUpdateInstance(SkillBaseData baseData, CharacterDto character)
        => character.Skills.Any(s => s.Type == baseData.Type && s.Speciality == baseData.Speciality);
}
