/*
 * Builds a read-only text summary: the character's name, then for each stage with chosen steps a
 * line of step names followed by indented lines of the skills, talents, traits, characteristic
 * modifiers and disorders it gives, and finally the chosen aptitudes and the summed wounds and
 * fate points.
 */
using CharacterData.data.enums;
using GuiBaseClasses;
using WH40kCharacterManager.logic.creation;

namespace WH40kCharacterManager.gui.characterCreation.common;

/// <summary>What the stages chosen so far give the character, shown before it is made.</summary>
public sealed class SummaryPanel : UserControl
{
    public SummaryPanel(ICreationStepsStorage creationStepsStorage, string characterName)
    {
        Dock = DockStyle.Fill;
        var lines = new List<string> { $"Name: {characterName}", string.Empty };
        // Stages without steps are left out here but still count in the sums below.
        foreach (var output in creationStepsStorage.GetAllStandardCreationStageOutputs().Where(o => o.Steps.Count > 0))
        {
            lines.Add($"{output.Label}: {string.Join(", ", output.Steps.Select(s => s.Name))}");
            AddLine(lines, "Skills", output.Skills.Select(s => s.Label));
            AddLine(lines, "Talents", output.Talents.Select(t => t.Label));
            AddLine(lines, "Traits", output.Traits.Select(t => t.Label));
            AddLine(lines, "Characteristics", output.CharacteristicModifiers.Select(m => m.Label));
            AddLine(lines, "Disorders", output.Disorders.Select(d => d.Name));
        }
        lines.Add(string.Empty);
        AddLine(lines, "Aptitudes", creationStepsStorage.GetCurrentChosenAptitudes().Select(a => a.Label));
        // Example: stage outputs with wounds modifiers 2, 0 and 3 give "Wounds: 5".
        lines.Add($"Wounds: {creationStepsStorage.GetAllStandardCreationStageOutputs().Sum(o => o.WoundsModifier)}, " +
                  $"Fate Points: {creationStepsStorage.GetAllStandardCreationStageOutputs().Sum(o => o.FateModifier)}");

        Controls.Add(new TextBox
        {
            Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill,
            Font = ResourceManager.StandardFont, Lines = lines.ToArray()
        });
    }

    private static void AddLine(List<string> lines, string title, IEnumerable<string> labels)
    {
        var text = string.Join(", ", labels);
        // An empty list gives no line at all, rather than a title with nothing after it.
        if (text.Length > 0) lines.Add($"    {title}: {text}");
    }
}
