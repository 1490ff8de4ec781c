/*
 * Binds the generic read-only character view of CharacterData to this program's types: talent
 * sets, creation steps, the extended aptitude, characteristic, skill, talent, trait, power,
 * mutation and malignancy records, elite advances and disorders. It adds one member of its own, a
 * backup XP value that may be null.
 */
using CharacterData.data.dto;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.creationStep;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.trait;
using CharacterData.logic.talentSet;
using CharacterManagementData.data.dto.character;
using WH40kCharacterManager.data.dto.power;
using WH40kCharacterManager.data.dto.skill;
using WH40kCharacterManager.data.dto.talent;

namespace WH40kCharacterManager.data.dto.character;

public interface IReadOnlyCharacterWithNames : CharacterData.data.dto.character.interfaces.IReadOnlyCharacterWithNames<TalentSet, CreationStep,
    ExtendedCharacterAptitude, ExtendedCharacterCharacteristic, ExtendedCharacterSkill, ExtendedCharacterTalent, ExtendedCharacterTrait,
    EliteAdvanceData, ExtendedCharacterPower, ExtendedCharacterMutation, ExtendedCharacterMalignancy, Disorder>
{
    int? BackupXp { get; }
}
