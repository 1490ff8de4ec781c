using CharacterData.data.dto.creationStep;
using GuiBaseClasses;

namespace WH40kCharacterManager.gui.characterCreation;

public static class CreationStepControlExtensions
{
    /// <returns>a label with the step's stage and name, and its bonus below when it has one</returns>
    public static Control GetStepControl(this ICreationStep step)
    {
        string text = $"{step.Type}: {step.Name}";
        return GuiUtils.GetLeftAnchorLabel(string.IsNullOrEmpty(step.Bonus) ? text : $"{text}{Environment.NewLine}{step.Bonus}");
    }
}
