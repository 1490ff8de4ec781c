using System.Windows.Forms;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.common;
using WH40kCharacterManager.gui.modal;
using Xunit;

namespace WH40kCharacterManager.Tests.Dialogs;

// The handlers are given a "show" that acts on the window as the user would (no Form is shown) and answers as its buttons do.
public sealed class ChoiceHandlerTests
{
    [Fact]
    public void EliteAdvanceChosenInTheListIsReturnedOnceConfirmed()
    {
        var answers = new Queue<DialogResult>([DialogResult.Cancel, DialogResult.OK]);
        var handler = new WindowsEliteAdvanceChoiceHandler(dialog =>
        {
            var list = Controls<ComboBox>(dialog).Single();
            Assert.Equal(["Psyker", "Inquisitor"], list.Items.Cast<string>());
            list.SelectedIndex = 1;
            return answers.Dequeue();
        });

        Assert.Equal(EliteAdvanceType.INQUISITOR, handler.GetChosenEliteAdvanceType([EliteAdvanceType.PSYKER, EliteAdvanceType.INQUISITOR]));
        Assert.Empty(answers);
    }

    [Fact]
    public void TalentsChosenAndSpecialityTypedAreReturnedWithTheForcedOnes()
    {
        var manager = new SpecialistElementsToReceiveManager<IOneOrMoreTalents>();
        manager.ForcedElements.Add(new TalentBaseData("Ambidextrous"));
        manager.ChoiceElements.Add([new TalentBaseData("Jaded"), new TalentBaseData("Resistance", "Fear"), new MultipleTalents { new("Die Hard"), new("Rapid Reload") }]);
        manager.SpecialityElements.Add(new TalentBaseData("Weapon Training", withRequirementToGetSpeciality: true));
        var handler = new WindowsTalentChoiceHandler(dialog =>
        {
            var ok = Controls<Button>(dialog).Single(b => b.Text == "OK");
            Assert.False(ok.Enabled);
            Controls<TextBox>(dialog).Single().Text = "Las";
            Controls<ComboBox>(dialog).Single().SelectedIndex = 2;
            Assert.True(ok.Enabled);
            return DialogResult.OK;
        });

        Assert.Equal(["Ambidextrous", "Die Hard", "Rapid Reload", "Weapon Training (Las)"], handler.GetChosenTalents(manager).Select(t => t.Label));
    }

    [Theory]
    [InlineData(DialogResult.OK, " Imperium ", "Imperium")]
    [InlineData(DialogResult.Cancel, "Imperium", null)]
    public void SkillSpecialityTypedIsReturnedUnlessCancelled(DialogResult answer, string typed, string? expected)
    {
        var handler = new WindowsSkillSpecialityChoiceHandler(dialog =>
        {
            Controls<TextBox>(dialog).Single().Text = typed;
            return answer;
        });

        Assert.Equal(expected, handler.GetChosenSkillSpeciality());
    }

    internal static IEnumerable<T> Controls<T>(Control parent) =>
        parent.Controls.Cast<Control>().SelectMany(c => (c is T found ? [found] : Array.Empty<T>()).Concat(Controls<T>(c)));
}
