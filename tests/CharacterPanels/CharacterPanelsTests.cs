/*
 * Builds character panels through their factories over a character loaded from a database copy,
 * changes their controls, and checks that the current character follows. Each test gets a fresh
 * LoadedCharacter, disposed after it. The collection attribute keeps these tests from running
 * alongside the other database tests.
 */
using System.Windows.Forms;
using CharacterData.data.dto.mutation;
using WH40kCharacterManager.gui.factory;
using WH40kCharacterManager.infrastructure.events;
using Xunit;
using static WH40kCharacterManager.Tests.ControlTree;

namespace WH40kCharacterManager.Tests.CharacterPanels;

[Collection(nameof(Database.GameDatabaseTests))]
public sealed class CharacterPanelsTests : IDisposable
{
    private readonly LoadedCharacter _loaded = new();

    public void Dispose() => _loaded.Dispose();

    [Fact]
    public void FixedDataPanelChangesFateAndShowsTheXpSpentSinceIt()
    {
        var panel = new NonModifiablePanelFactory(_loaded.Context, new FateControlFactory()).GetTabContent();
        // The fixed data panel has exactly one numeric box, the fate value.
        var fate = Descendants(panel).OfType<NumericUpDown>().Single();

        fate.Value = 3;
        // XP spent after the panel is built must still show, as a label holding the amount.
        _loaded.Context.CharacterChangeEventManager.HandleXpSpent(250);

        Assert.Equal(3, _loaded.Context.CurrentCharacter.Fate);
        Assert.Contains(Descendants(panel).OfType<Label>(), label => label.Text == "250");
    }

    [Fact]
    public void XpIndependentPanelSetsCorruptionAndAddsTheChosenMutationOnce()
    {
        var character = _loaded.Context.CurrentCharacter;
        var panel = new XpIndependentPanelFactory(_loaded.Context, _loaded.Provider.TraitSource,
            new CharacterDependentComponentsUpdateEventManager()).GetTabContent();
        // The first combo box lists mutations, and its initial selection is the one added.
        var mutations = Descendants(panel).OfType<ComboBox>().First();
        var chosen = (StandaloneMutation)mutations.SelectedItem;

        Descendants(panel).OfType<NumericUpDown>().First().Value = 5;
        Descendants(panel).OfType<Button>().Single(b => b.Text == "Add mutation").PerformClick();

        Assert.Equal(5, character.Corruption);
        Assert.Contains(character.Mutations, m => m.CorrespondsTo(chosen));
        // The added mutation's id leaves the combo box, so it cannot be chosen a second time.
        Assert.DoesNotContain(mutations.Items.Cast<StandaloneMutation>(), m => m.Id == chosen.Id);
    }
}
