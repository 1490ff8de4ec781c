/*
 * Evaluates and describes a talent's requirements by grouping them on Choice.
 */
using System.Text;
using CharacterManagementData.data.talentRequirements;

namespace CharacterManagementData.data.dto.talent;

public static class TalentWithRequirementsExtensions
{
    public static bool CheckRequirements(
        this ITalentWithRequirements talent,
        ITalentRequirementsCheckContext requirementsCheckContext,
        string? speciality)
    {
        bool CheckRequirement(ITalentRequirement r) => r.Check(requirementsCheckContext, speciality);

        // Choice 0 or below means every requirement in the group must pass; a positive Choice
        // means any one is enough. For A(0), B(1), C(1), the result is A and (B or C). Having no
        // requirements gives true.
        return talent.Requirements
                     .GroupBy(r => r.Choice)
                     .Select(
                         g => g.Key > 0
                             ? g.Any(r => CheckRequirement(r))
                             : g.All(r => CheckRequirement(r)))
                     .All(check => check);
    }

    public static string GetRequirementsText(this ITalentWithRequirements talent, int xpCost)
    {
        var sb = new StringBuilder();
        // For example, 50 XP with requirements A(0), B(1), C(1) gives "50 XP, A, B OR C". With no
        // requirements it gives just "50 XP".
        sb.Append($"{xpCost} XP");

        var text = talent.GetRequirementsText();
        if (!string.IsNullOrEmpty(text))
        {
            sb.Append($", {text}");
        }

        return sb.ToString();
    }

    public static string GetRequirementsText(this ITalentWithRequirements talent)
    {
        // Groups are sorted by Choice, so required items come first. Each requirement's ToString
        // is used: members of a positive Choice group are joined with " OR ", all others with
        // commas.
        var list = talent.Requirements.GroupBy(r => r.Choice)
                         .OrderBy(g => g.Key)
                         .Select(g => g.Key > 0
                                     ? string.Join(" OR ", g)
                                     : string.Join(", ", g));
        return string.Join(", ", list);
    }
}
