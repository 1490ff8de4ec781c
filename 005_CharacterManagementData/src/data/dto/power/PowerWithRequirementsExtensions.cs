/*
 * Extension methods decide whether a character may take a power and render the power's
 * requirements as text. Requirements are grouped by their Choice value: a group with a positive
 * key passes if any member passes, while key zero or below needs every member to pass, and all
 * groups must pass.
 */
using System.Text;
using CharacterManagementData.logic;

namespace CharacterManagementData.data.dto.power;

public static class PowerWithRequirementsExtensions
{
    public static bool CheckRequirementsWithXp(this IPowerWithRequirements power,
        IRequirementsDataSource requirementsDataSource)
    {
        // XP is checked first, so a power the character cannot afford fails without evaluating its
        // requirements.
        if (requirementsDataSource.Character.XpToSpend < power.Xp) return false;
        return CheckRequirements(power, requirementsDataSource);
    }

    public static bool CheckRequirements(this IPowerWithRequirements power,
        IRequirementsDataSource requirementsDataSource)
    {
        var allPowerSetNames = requirementsDataSource.Character.GetAllActivePowerSets();
        // The character needs at least one active power set named by the power; an empty list of
        // active sets always fails.
        if (!allPowerSetNames.Any(sn => power.SetNames.Contains(sn))) return false;
        return power.Requirements
            .GroupBy(r => r.Choice)
            .Select(g =>
                g.Key > 0
                    ? g.Any(r => r.Check(requirementsDataSource))
                    : g.All(r => r.Check(requirementsDataSource)))
            .All(check => check);
    }

    public static string GetRequirementsTextWithXp(this IPowerWithRequirements power)
    {
        var result = new StringBuilder();
        result.Append($"{power.Xp} XP");
        var requirementsText = power.GetRequirementsText();
        if (!string.IsNullOrEmpty(requirementsText))
        {
            result.Append($", {requirementsText}");
        }
        return result.ToString();
    }

    public static string GetRequirementsText(this IPowerWithRequirements power)
    {
        var requirementsString = power.Requirements
            .GroupBy(r => r.Choice)
            .OrderBy(g => g.Key)
            .Select(g => g.Key > 0 ? string.Join(" OR ", g) : string.Join(", ", g));
        return string.Join(", ", requirementsString);
    }
}
