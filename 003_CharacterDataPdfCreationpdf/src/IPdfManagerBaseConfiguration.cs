/*
 * Declares the settings that a PDF filling run reads: the character with resolved names, a sink
 * for warnings and errors, and flags for talent ordering and for writing changeable values.
 * DHPdfTextFieldHandler receives an instance through its constructor and passes it to its base.
 */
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
using CharacterData.logic.talentSet;
using CharacterDataPdfCreation.pdf.handlers;

namespace CharacterDataPdfCreation.pdf;

public interface IPdfManagerBaseConfiguration
{
    /// <summary>
    /// The generic arguments fix the DTO interface used for each part of the character, such as
    /// talents, skills, powers and disorders.
    /// </summary>
    IReadOnlyCharacterWithNames< ITalentSet, ICreationStep, ICharacterAptitudeWithName, IReadOnlyCharacterCharacteristicWithName, IReadOnlyCharacterSkillWithName, IReadOnlyCharacterTalentWithName, IReadOnlyCharacterTraitWithName, IEliteAdvanceData, IReadOnlyCharacterPowerWithName, ICharacterMutationWithName, ICharacterMalignancyWithName, IDisorder > Character { get; }
    IWarningAndErrorHandler WarningAndErrorHandler { get; }
    bool SortTalentsByName { get; }
    bool SaveChangeableData { get; }
    string ChosenSourceFileName { get; }
}
