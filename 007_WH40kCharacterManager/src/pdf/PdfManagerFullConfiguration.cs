/*
 * Carries one character and its export settings as get-only properties that the constructor sets
 * once, so the object can't change after it is built.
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
using CharacterDataPdfCreation.pdf;
using CharacterDataPdfCreation.pdf.handlers;
using WH40kCharacterManager.data.dto.character;

namespace WH40kCharacterManager.pdf;

/// <summary>Everything the sheet managers of <see cref="PdfManagerFactory"/> need to fill in a character's sheet.</summary>
public sealed class PdfManagerFullConfiguration : IPdfManagerBaseConfiguration
{
    /// <summary>
    /// Only the character and the warning handler are required; by default talents are not sorted
    /// by name and changeable data is saved.
    /// </summary>
    public PdfManagerFullConfiguration(Character character, IWarningAndErrorHandler warningAndErrorHandler, bool sortTalentsByName = false,
        bool saveChangeableData = true, string chosenSourceFileName = "", bool setFreeCharacteristicsArrayInsteadOfPoints = false)
    {
        Character = character;
        WarningAndErrorHandler = warningAndErrorHandler;
        SortTalentsByName = sortTalentsByName;
        SaveChangeableData = saveChangeableData;
        ChosenSourceFileName = chosenSourceFileName;
        // setFreeCharacteristicsArrayInsteadOfPoints: the error report asks for it; nothing in 003's sheet handlers reads such a setting
    }

    /// <summary>
    /// The stored character is exposed only through this read-only interface with names, so a sheet
    /// filler sees it only through that view.
    /// </summary>
    public IReadOnlyCharacterWithNames<ITalentSet, ICreationStep, ICharacterAptitudeWithName, IReadOnlyCharacterCharacteristicWithName, IReadOnlyCharacterSkillWithName,
        IReadOnlyCharacterTalentWithName, IReadOnlyCharacterTraitWithName, IEliteAdvanceData, IReadOnlyCharacterPowerWithName, ICharacterMutationWithName,
        ICharacterMalignancyWithName, IDisorder> Character { get; }

    public IWarningAndErrorHandler WarningAndErrorHandler { get; }

    public bool SortTalentsByName { get; }

    public bool SaveChangeableData { get; }

    /// <summary>
    /// The file name the caller chose, stored as given.
    /// </summary>
    public string ChosenSourceFileName { get; }
}
