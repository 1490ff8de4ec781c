using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.trait;
using WH40kCharacterManager.data.dto;
using WH40kCharacterManager.data.dto.power;
using WH40kCharacterManager.data.dto.skill;
using WH40kCharacterManager.data.dto.talent;

namespace WH40kCharacterManager.logic.elite.choiceResult;

/// <summary>The rules' elite advance choice resolver for this program's character type.</summary>
public interface IEliteAdvanceChoiceResolver<CharacterDto>
    : CharacterManagementData.logic.elite.choiceResult.IEliteAdvanceChoiceResolver<ExtendedCharacterAptitude,
        ExtendedCharacterCharacteristic, ExtendedCharacterSkill, ExtendedCharacterTalent, ExtendedCharacterTrait, ExtendedCharacterPower>
{
}
