/*
 * Buys elite advances through the elite advance panel for a loaded test character. The SQL given
 * to LoadedCharacter first alters that character so the Inquisitor and Gen-Heretek requirements
 * are met. BuyButtons builds the panel and returns a lookup from advance name to the one button in
 * that advance's row. After a click, each test polls XpSpent for up to thirty seconds, because the
 * purchase is not complete when PerformClick returns. Only then are the grants and recorded
 * questions checked.
 */
using System.Windows.Forms;
using CharacterData.data.enums;
using WH40kCharacterManager.gui.elite.factory;
using WH40kCharacterManager.gui.main.cost;
using WH40kCharacterManager.infrastructure.events;
using Xunit;

namespace WH40kCharacterManager.Tests.EliteAdvances;

[Collection(nameof(Database.GameDatabaseTests))]
public sealed class EliteAdvancePanelTests : IDisposable
{
    // Influence 75: the Inquisitor's requirement; Toughness and Intelligence 50, Medicae and Forbidden Lore (Mutants) +10: the Gen-Heretek's
    private readonly LoadedCharacter _loaded = new(@"UPDATE CharacterCharacteristics SET value = 75, minimumValue = 75 WHERE characteristicId = 10;
UPDATE CharacterCharacteristics SET value = 50, minimumValue = 50 WHERE characteristicId IN (4, 6);
INSERT INTO CharacterSkills (characterId, minimumRank, rank, skillId, speciality) VALUES (1, 2, 2, 16, NULL), (1, 2, 2, 10, 'Mutants');");

    /// <summary>
    /// Releases the loaded character at the end of each test instance.
    /// </summary>
    public void Dispose() => _loaded.Dispose();

    [Fact]
    public void BuyingTheInquisitorSpendsItsXpAndGivesWhatItGrantsAskingTheSpeciality()
    {
        var character = _loaded.Context.CurrentCharacter;
        var Buy = BuyButtons();

        Assert.False(Buy("Astropath").Enabled);
        Assert.True(Buy("Inquisitor").Enabled);
        Buy("Inquisitor").PerformClick();
        // SpinUntil returns false once thirty seconds pass without XP spent, which fails the
        // assert.
        Assert.True(SpinWait.SpinUntil(() => character.XpSpent > 0, TimeSpan.FromSeconds(30)));

        // 1000 spent and none left means the purchase used all the XP the character had to spend.
        Assert.Equal((1000, 0), (character.XpSpent, character.XpToSpend));
        Assert.NotNull(character.GetAdvanceByType(EliteAdvanceType.Inquisitor));
        Assert.Contains(character.Aptitudes, a => a.Name == "Leadership");
        Assert.Contains(character.Talents, t => t.Name == "Peer" && t.Speciality == "Inquisition" && t.HowMany == 1);
        Assert.Contains(character.Skills, s => s.Name == "Forbidden Lore" && s.Speciality == "Xenos" && s.Rank == 1);
        // Exactly one question, a skill speciality, was put to the recorded choices during the
        // purchase.
        Assert.Equal(new[] { "skill speciality" }, _loaded.Choices.Asked);
        Assert.Equal("Bought", Buy("Inquisitor").Text);
        Assert.False(Buy("Inquisitor").Enabled);
    }

    [Fact]
    public void BuyingTheGenHeretekGivesTheTalentsItsDescriptionNames()
    {
        var character = _loaded.Context.CurrentCharacter;
        BuyButtons()("Gen-Heretek").PerformClick();
        Assert.True(SpinWait.SpinUntil(() => character.XpSpent > 0, TimeSpan.FromSeconds(30)));

        // Subset passes when these talents are among the character's; "Hardy ()" is a talent with
        // no speciality.
        Assert.Subset(character.Talents.Select(t => $"{t.Name} ({t.Speciality})").ToHashSet(),
            new HashSet<string> { "Hardy ()", "Enemy (Puritans)", "Enemy (Adeptus Mechanicus)" });
    }

    private Func<string, Button> BuyButtons()
    {
        var panel = new EliteAdvancePanelFactory(_loaded.Context, new CostAndRequirementsContext(_loaded.Context, null!, false),
            new CharacterDependentComponentsUpdateEventManager(), null!).GetTabContent();
        // Each row under the panel's first child is one advance: the row's first control carries
        // the advance name, and the row has exactly one button.
        var rows = panel.Controls[0].Controls.Cast<Control>().ToList();
        return advance => rows.Single(r => r.Controls[0].Text == advance).Controls.OfType<Button>().Single();
    }
}
