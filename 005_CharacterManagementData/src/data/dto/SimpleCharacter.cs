using CharacterData.data.dto.character;
using CharacterData.data.entities;
using CharacterManagementData.data.dto.characteristic;
using CharacterManagementData.data.dto.power;
using CharacterManagementData.data.dto.skill;
using CharacterManagementData.data.dto.talent;
using CharacterManagementData.data.dto.trait;
using GenericServices;

namespace CharacterManagementData.data.dto;

/// <summary>
/// A character as stored, with ids only: what is sent to and received from the external character store.
/// </summary>
public class SimpleCharacter
    : StandardCharacter<CharacterAptitude, CharacterCharacteristic, CharacterSkill, CharacterTalent, CharacterTrait,
        CharacterPower, CharacterMutation, CharacterMalignancy>,
      ILinkToEntity<CharacterEntity>;
