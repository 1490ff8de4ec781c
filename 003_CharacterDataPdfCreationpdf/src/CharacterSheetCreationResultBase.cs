/*
 * Shared result of sheet creation: specialist skill sets that exceeded sheet limits, plus
 * warnings, both empty by default.
 */
using CharacterData.data.dto.skill;

namespace CharacterDataPdfCreation.pdf;

public abstract class CharacterSheetCreationResultBase
{
    public IReadOnlyList< SpecialistSkillsPdfSet< IReadOnlyCharacterSkillWithName > > SpecialistSkillSetsExceedingLimits { get; set; } = [];

    public IReadOnlyList< string > Warnings { get; init; } = [];
}
