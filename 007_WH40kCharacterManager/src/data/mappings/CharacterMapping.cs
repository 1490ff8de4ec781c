using CharacterData.data.mappings;
using WH40kCharacterManager.data.dto;
using WH40kCharacterManager.data.dto.talent;
using WH40kCharacterManager.data.dto.power;
using WH40kCharacterManager.data.dto.skill;
using WH40kCharacterManager.data.dto.character;
using CharacterData.data.dto.trait;

namespace WH40kCharacterManager.data.mappings;

/// <summary>
/// Closes the generic character mapping over this program's Character type and its extended talent,
/// trait, power, characteristic and skill types, adding no members.
/// </summary>
public sealed class CharacterMapping
    : CharacterMapping<Character, ExtendedCharacterTalent, ExtendedCharacterTrait, ExtendedCharacterPower, ExtendedCharacterCharacteristic, ExtendedCharacterSkill>;
