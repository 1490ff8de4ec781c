using System.Windows.Forms;
using CharacterData.data.dto.character.interfaces.characteristic;
using CharacterData.data.enums;
using CharacterManagementData.logic;
using WH40kCharacterManager.gui.characteristic;
using WH40kCharacterManager.gui.characteristic.factory;
using WH40kCharacterManager.gui.factory;
using WH40kCharacterManager.gui.main.cost;
using WH40kCharacterManager.gui.power;
using WH40kCharacterManager.gui.talent;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.character.save;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.logic.skill;
using Xunit;

namespace WH40kCharacterManager.Tests.Characteristics;

[Collection(nameof(Database.GameDatabaseTests))]
public sealed class CharacteristicsPanelTests : IDisposable
{
    private readonly LoadedCharacter _loaded = new();
    private readonly PlanManager _planManager = new();

    public void Dispose() => _loaded.Dispose();

    [Fact]
    public void TickingAnUpgradeRaisesTheCharacteristicAndSpendsItsXpUntickingGivesThemBack()
    {
        var character = _loaded.Context.CurrentCharacter;
        var weaponSkill = character.GetCharacteristicByType(CharacteristicType.WeaponSkill);
        List<CheckBox> boxes = UpgradeBoxes(GetPanel(), "Weapon Skill");

        Assert.Equal(5, boxes.Count);
        Assert.Equal(new[] { true, false, false, false, false }, boxes.Select(b => b.Enabled));
        boxes[0].Checked = true;

        Assert.Equal((35, 1, 100, 900), (weaponSkill.Value, weaponSkill.HowManyUpdates, character.XpSpent, character.XpToSpend));
        Assert.Equal(new[] { true, true, false, false, false }, boxes.Select(b => b.Enabled));

        boxes[0].Checked = false;
        Assert.Equal((30, 0, 0, 1000), (weaponSkill.Value, weaponSkill.HowManyUpdates, character.XpSpent, character.XpToSpend));
    }

    [Fact]
    public void APlannedUpgradeIsBoughtWhenThePlanIsPerformed()
    {
        var character = _loaded.Context.CurrentCharacter;
        var panel = GetPanel();
        var row = Row(panel, "Ballistic Skill");
        row.Controls.OfType<Button>().Single().PerformClick();

        var plan = Assert.Single(_planManager.Plans);
        Assert.Equal(500, plan.Xp);
        plan.Perform();

        var ballisticSkill = character.GetCharacteristicByType(CharacteristicType.BallisticSkill);
        Assert.Equal((35, 500), (ballisticSkill.Value, character.XpSpent));
        Assert.True(UpgradeBoxes(panel, "Ballistic Skill")[0].Checked);
        Assert.Empty(_planManager.Plans);
        Assert.Empty(ballisticSkill.Plans);
    }

    private CharacteristicsPanel GetPanel()
        => (CharacteristicsPanel)new CharacteristicsPanelFactory(_loaded.Context,
            new CharacteristicRowsAbstractFactory(new CostContext(_loaded.Context, _planManager), new PlanEventManager())).GetTabContent();

    private static Control Row(Control panel, string characteristic)
        => Descendants(panel).OfType<TableLayoutPanel>().Single(row => row.Controls.OfType<Label>().Any(l => l.Text == characteristic));

    private static List<CheckBox> UpgradeBoxes(Control panel, string characteristic)
        => Descendants(Row(panel, characteristic)).OfType<CheckBox>().ToList();

    private static IEnumerable<Control> Descendants(Control control)
        => control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));

    // the cost context of the program in normal (XP) mode, with only what the characteristics panel asks of it
    private sealed class CostContext(CharacterContext context, IPlanManager planManager) : ICostAndRequirementsContext
    {
        public IPlanManager PlanManager => planManager;
        public ICharacterChangeHandler CharacterChangeHandler => context.CharacterChangeEventManager;
        public ICharacterSavePreparationHandler CharacterSavePreparationHandler => throw new NotSupportedException();
        public ITalentSetCostAndRequirementsManager TalentSetCostAndRequirementsManager => throw new NotSupportedException();
        public IPowerSetCostAndRequirementsManager PowerSetCostAndRequirementsManager => throw new NotSupportedException();
        public ISkillSetCostAndRequirementsManager SkillSetCostAndRequirementsManager => throw new NotSupportedException();
        public IFateControlFactory FateControlFactory => throw new NotSupportedException();

        public ICharacteristicRowCostAndRequirementsManager GetCharacteristicRowCostAndRequirementsManager(
            IRequirementsDataSource requirementsDataSource, int maximumUpgrades)
            => new CharacteristicRowCostAndRequirementsManager(requirementsDataSource, context.CharacterChangeEventManager,
                context.CharacterChangeEventManager, planManager, null!, maximumUpgrades);
    }
}
