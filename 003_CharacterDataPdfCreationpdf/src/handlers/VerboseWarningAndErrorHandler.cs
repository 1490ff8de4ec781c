/*
 * Keeps every warning and every over-limit specialist skill set handed to it, in the order added,
 * and exposes both read-only. OmitWarnings is never set, so it reads false. Clear empties both
 * lists at once.
 */
using CharacterData.data.dto.skill;

namespace CharacterDataPdfCreation.pdf.handlers;

public sealed class VerboseWarningAndErrorHandler : IWarningAndErrorHandler
{
    private readonly List<string> _warnings = [];
    private readonly List<SpecialistSkillsPdfSet<IReadOnlyCharacterSkillWithName>> _skillSetsExceedingLimit = [];

    public bool OmitWarnings { get; }

    public IReadOnlyList<string> Warnings => _warnings;

    public IReadOnlyList<SpecialistSkillsPdfSet<IReadOnlyCharacterSkillWithName>> SkillSetsExceedingLimit => _skillSetsExceedingLimit;

    public void AddSkillSetExceedingLimit(SpecialistSkillsPdfSet<IReadOnlyCharacterSkillWithName> skillSet)
        => _skillSetsExceedingLimit.Add(skillSet);

    public void AddWarning(string warning) => _warnings.Add(warning);

    /// <summary>
    /// List.Remove drops only the first matching entry, compared by reference because the set type
    /// does not override Equals, and does nothing if the set is absent.
    /// </summary>
    public void RemoveSkillSetExceedingLimit(SpecialistSkillsPdfSet<IReadOnlyCharacterSkillWithName> skillSet)
        => _skillSetsExceedingLimit.Remove(skillSet);

    public void Clear()
    {
        _warnings.Clear();
        _skillSetsExceedingLimit.Clear();
    }
}
