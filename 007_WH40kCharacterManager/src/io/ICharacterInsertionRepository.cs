/*
 * Inserts a character asynchronously. Any DTO class can be stored if it exposes the full read-only
 * character shape and links to a CharacterEntity.
 */
using GenericServices;
using CharacterData.data.dto;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.creationStep;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterData.data.entities;
using CharacterData.logic.talentSet;

namespace WH40kCharacterManager.io;

public interface ICharacterInsertionRepository
{
    /// <summary>
    /// The constraint fixes every component type, from talent sets through disorders. A DTO whose
    /// character interface uses other component types therefore fails to compile at the call site,
    /// and the class constraint rules out structs.
    /// </summary>
    Task InsertCharacterAsync<CharacterDto>(CharacterDto character)
        where CharacterDto : class, IReadOnlyCharacter<ITalentSet, ICreationStep, ICharacterAptitude,
            IReadOnlyCharacterCharacteristic, IReadOnlyCharacterSkill, IReadOnlyCharacterTalent,
            IReadOnlyCharacterTrait, IEliteAdvanceData, IReadOnlyCharacterPower, ICharacterMutation,
            ICharacterMalignancy, IDisorder>, ILinkToEntity<CharacterEntity>;
}
