/*
 * Checks that the characteristics panel buys and refunds upgrades as boxes are ticked and
 * unticked, and buys a planned upgrade when its plan runs. Each test builds its own panel over the
 * loaded character, in which every characteristic is 30 and 1000 XP is available. All panels share
 * one CostAndRequirementsContext, whose PlanManager the plan test reads.
 */
using System.Windows.Forms;
using CharacterData.data.dto.character.interfaces.characteristic;
using CharacterData.data.enums;
using WH40kCharacterManager.gui.characteristic;
using WH40kCharacterManager.gui.characteristic.factory;
using WH40kCharacterManager.gui.main.cost;
using WH40kCharacterManager.logic.plan;
using Xunit;
using static WH40kCharacterManager.Tests.ControlTree;

namespace WH40kCharacterManager.Tests.Characteristics;

[Collection(nameof(Database.GameDatabaseTests))]
public sealed class CharacteristicsPanelTests : IDisposable
{
    private readonly LoadedCharacter _loaded = new();
    private readonly CostAndRequirementsContext _costs;

    public CharacteristicsPanelTests() => _costs = new(_loaded.Context, null!, false);

    public void Dispose() => _loaded.Dispose();

    [Fact]
    public void TickingAnUpgradeRaisesTheCharacteristicAndSpendsItsXpUntickingGivesThemBack()
    {
        var character = _loaded.Context.CurrentCharacter;
        var weaponSkill = character.GetCharacteristicByType(CharacteristicType.WeaponSkill);
        List<CheckBox> boxes = UpgradeBoxes(GetPanel(), "Weapon Skill");

        // Each row has five upgrade boxes. Only the first is enabled at the start, and ticking one
        // enables the next.
        Assert.Equal(5, boxes.Count);
        Assert.Equal(new[] { true, false, false, false, false }, boxes.Select(b => b.Enabled));
        boxes[0].Checked = true;

        // One upgrade raises Weapon Skill by 5, from 30 to 35, and costs 100 XP. That is the
        // first-upgrade price the rules test gives when both of a characteristic's aptitudes are
        // held.
        Assert.Equal((35, 1, 100, 900), (weaponSkill.Value, weaponSkill.HowManyUpdates, character.XpSpent, character.XpToSpend));
        Assert.Equal(new[] { true, true, false, false, false }, boxes.Select(b => b.Enabled));

        boxes[0].Checked = false;
        // Unticking restores the value, the upgrade count and both XP totals exactly.
        Assert.Equal((30, 0, 0, 1000), (weaponSkill.Value, weaponSkill.HowManyUpdates, character.XpSpent, character.XpToSpend));
    }

    [Fact]
    public void APlannedUpgradeIsBoughtWhenThePlanIsPerformed()
    {
        var character = _loaded.Context.CurrentCharacter;
        var panel = GetPanel();
        var row = Row(panel, "Ballistic Skill");
        // The row's single button adds a plan for the next upgrade instead of buying it.
        row.Controls.OfType<Button>().Single().PerformClick();

        var plan = Assert.Single(_costs.PlanManager.Plans);
        // Ballistic Skill's first upgrade costs 500 XP, against 100 for Weapon Skill with the same
        // starting value.
        Assert.Equal(500, plan.Xp);
        // Performing the plan buys the upgrade and ticks its box. It also removes the plan from
        // both the manager and the characteristic.
        plan.Perform();

        var ballisticSkill = character.GetCharacteristicByType(CharacteristicType.BallisticSkill);
        Assert.Equal((35, 500), (ballisticSkill.Value, character.XpSpent));
        Assert.True(UpgradeBoxes(panel, "Ballistic Skill")[0].Checked);
        Assert.Empty(_costs.PlanManager.Plans);
        Assert.Empty(ballisticSkill.Plans);
    }

    private CharacteristicsPanel GetPanel()
        => (CharacteristicsPanel)new CharacteristicsPanelFactory(_loaded.Context,
            new CharacteristicRowsAbstractFactory(_costs, new PlanEventManager())).GetTabContent();

    /// <summary>
    /// A row is the TableLayoutPanel holding a label with the characteristic's name.
    /// </summary>
    private static Control Row(Control panel, string characteristic)
        => Descendants(panel).OfType<TableLayoutPanel>().Single(row => row.Controls.OfType<Label>().Any(l => l.Text == characteristic));

    private static List<CheckBox> UpgradeBoxes(Control panel, string characteristic)
        => Descendants(Row(panel, characteristic)).OfType<CheckBox>().ToList();
}
