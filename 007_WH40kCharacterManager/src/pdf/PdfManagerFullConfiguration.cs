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

namespace WH40kCharacterManager.pdf;

/// <summary>
/// The sheet of a character with all of it: its changeable data, talents in the character's order, the program's own
/// sheet template. (No part of the sheet filling reads a free-characteristics-array option, so that argument is taken
/// as given and changes nothing.)
/// </summary>
public sealed class PdfManagerFullConfiguration : IPdfManagerBaseConfiguration
{
    public PdfManagerFullConfiguration(
        IReadOnlyCharacterWithNames<ITalentSet, ICreationStep, ICharacterAptitudeWithName, IReadOnlyCharacterCharacteristicWithName,
            IReadOnlyCharacterSkillWithName, IReadOnlyCharacterTalentWithName, IReadOnlyCharacterTraitWithName, IEliteAdvanceData,
            IReadOnlyCharacterPowerWithName, ICharacterMutationWithName, ICharacterMalignancyWithName, IDisorder> character,
        IWarningAndErrorHandler warningAndErrorHandler, bool setFreeCharacteristicsArrayInsteadOfPoints)
    {
        Character = character;
        WarningAndErrorHandler = warningAndErrorHandler;
    }

    public IReadOnlyCharacterWithNames<ITalentSet, ICreationStep, ICharacterAptitudeWithName, IReadOnlyCharacterCharacteristicWithName,
        IReadOnlyCharacterSkillWithName, IReadOnlyCharacterTalentWithName, IReadOnlyCharacterTraitWithName, IEliteAdvanceData,
        IReadOnlyCharacterPowerWithName, ICharacterMutationWithName, ICharacterMalignancyWithName, IDisorder> Character { get; }

    public IWarningAndErrorHandler WarningAndErrorHandler { get; }

    public bool SortTalentsByName => false;

    public bool SaveChangeableData => true;

    public string ChosenSourceFileName => string.Empty;
}
