/*
 * Collects warnings and the specialist skill sets that exceed a limit during PDF creation,
 * exposing both as read-only lists; skill sets can be added and removed again.
 */
using CharacterData.data.dto.skill;

namespace CharacterDataPdfCreation.pdf.handlers;

public interface IWarningAndErrorHandler
{
    bool OmitWarnings { get; }

    IReadOnlyList<string> Warnings { get; }

    IReadOnlyList<SpecialistSkillsPdfSet< IReadOnlyCharacterSkillWithName >> SkillSetsExceedingLimit { get; }
    
    void AddWarning( string warning );

    void AddSkillSetExceedingLimit( SpecialistSkillsPdfSet< IReadOnlyCharacterSkillWithName > skillSet );

    void RemoveSkillSetExceedingLimit( SpecialistSkillsPdfSet< IReadOnlyCharacterSkillWithName > skillSet );
}
