/*
 * Treats a talent as already held when the character has one with the same name and the same
 * speciality.
 */
namespace CharacterManagementData.logic.characteristics;

using data.dto.choiceResult;

public sealed partial class AlternativeCharacteristicModifierForTalentHandler<CharacterDto>
{
    protected override bool DoesCharacterContainPrimaryUpdateInstance(TalentBaseData baseData, CharacterDto character)
        => character.Talents.Any(t => t.Name == baseData.Name && t.Speciality == baseData.Speciality);
}
