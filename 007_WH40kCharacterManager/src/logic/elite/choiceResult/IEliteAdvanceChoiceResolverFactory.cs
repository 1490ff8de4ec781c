/*
 * Fixes the generic resolver factory of CharacterManagementData to this application's extended
 * character types, the main Character, updatable talent and power sources, and
 * IEliteAdvanceChoiceResolver<Character> as what it produces.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.trait;
using WH40kCharacterManager.data.dto;
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.data.dto.power;
using WH40kCharacterManager.data.dto.skill;
using WH40kCharacterManager.data.dto.talent;
using WH40kCharacterManager.io;

namespace WH40kCharacterManager.logic.elite.choiceResult;

public interface IEliteAdvanceChoiceResolverFactory
    : CharacterManagementData.logic.elite.choiceResult.IEliteAdvanceChoiceResolverFactory<ExtendedCharacterAptitude,
        ExtendedCharacterCharacteristic, ExtendedCharacterSkill, ExtendedCharacterTalent, ExtendedCharacterTrait, ExtendedCharacterPower,
        Character, IUpdateableCharacterTalentSource, IUpdateablePowerSource, IEliteAdvanceChoiceResolver<Character>>
{
}
