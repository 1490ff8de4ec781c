/*
 * Implements the warning handler as a sink: OmitWarnings is always true, the over-limit skill-set
 * list is always empty, and adding or removing warnings or skill sets does nothing.
 */
using CharacterData.data.dto.skill;

namespace CharacterDataPdfCreation.pdf.handlers;

public class SilentWarningAndErrorHandler : IWarningAndErrorHandler
{
    public bool OmitWarnings { get; } = true;

    public IReadOnlyList<string> Warnings { get; }

    public IReadOnlyList<SpecialistSkillsPdfSet<IReadOnlyCharacterSkillWithName>> SkillSetsExceedingLimit { get; } = [];

    public void AddSkillSetExceedingLimit(SpecialistSkillsPdfSet<IReadOnlyCharacterSkillWithName> skillSet) { }

    public void AddWarning(string warning) { }

    public void RemoveSkillSetExceedingLimit(SpecialistSkillsPdfSet<IReadOnlyCharacterSkillWithName> skillSet) { }
}
