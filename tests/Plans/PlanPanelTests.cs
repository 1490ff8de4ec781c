/*
 * Drives the plans flow through real tab panels built on one LoadedCharacterSetup. A plan made for
 * Inferno in the powers tab must appear in the plans tab and disable the power's plan button.
 * Performing the plan buys the power, while removing it discards it, and both leave no plan
 * behind. A second test shows that a plan asked for in master mode is refused with a warning and
 * leaves no plan.
 */
using System.Windows.Forms;
using CharacterManagementData.logic;
using WH40kCharacterManager.data;
using WH40kCharacterManager.gui.main.cost;
using WH40kCharacterManager.gui.plan;
using WH40kCharacterManager.gui.plan.factory;
using WH40kCharacterManager.gui.power;
using WH40kCharacterManager.gui.power.factory;
using WH40kCharacterManager.gui.talent;
using WH40kCharacterManager.gui.talent.factory;
using WH40kCharacterManager.message;
using WH40kCharacterManager.Tests.Powers;
using Xunit;
using static WH40kCharacterManager.Tests.ControlTree;

namespace WH40kCharacterManager.Tests.Plans;

[Collection(nameof(Database.GameDatabaseTests))]
public sealed class PlanPanelTests
{
    /// <summary>
    /// Performing buys one Inferno and takes 300 XP; removing leaves no power bought and the XP
    /// unchanged.
    /// </summary>
    [Theory]
    [InlineData("_performButton", 1, LoadedCharacterSetup.InitialXp - 300)]
    [InlineData("_removeButton", 0, LoadedCharacterSetup.InitialXp)]
    public async Task PlanMadeInThePowersTabIsListedInThePlansTabAndGoesWhenPerformedOrRemoved(string button, int howMany, int xpLeft)
    {
        using var setup = await LoadedCharacterSetup.CreateAsync();
        // Both panels share the setup's context, costs and plan events, which is how a plan made
        // in one tab shows in the other.
        using var plans = new PlanPanelFactory(setup.Context, setup.Costs, setup.PlanEvents, setup.Settings).GetTabContent();
        using var powers = new PowerPanelFactory(setup.Context, setup.Costs, setup.Messages, setup.PlanEvents, setup.Settings)
            .GetTabContent();
        var inferno = PowerPanelTests.Rows<PowerTableRow>(powers).Single(r => r.ToString() == "Inferno");

        Click(Find<Button>(inferno, "_planButton"));

        var planRow = Assert.Single(PowerPanelTests.Rows<PlanTableRow>(plans));
        Assert.Equal("Inferno", planRow.ToString());
        // While the plan is pending, Inferno cannot be planned again.
        Assert.False(Find<Button>(inferno, "_planButton").Enabled);

        Click(Find<Button>(planRow, button));

        // Either button clears the plan everywhere: the plans tab, the plan manager and the power
        // itself.
        Assert.Empty(PowerPanelTests.Rows<PlanTableRow>(plans));
        Assert.Empty(setup.Costs.PlanManager.Plans);
        var power = setup.Context.CurrentCharacter.GetPsychicPowerByName("Inferno")!;
        Assert.Equal((howMany, 0), (power.HowMany, power.Plans.Count));
        Assert.Equal(xpLeft, setup.Context.CurrentCharacter.XpToSpend);
    }

    [Fact]
    public async Task APlanAskedForInMasterModeIsRefusedWithTheWarning()
    {
        using var setup = await LoadedCharacterSetup.CreateAsync();
        setup.Settings.SaveCoreSettings(CoreSettings.Default with { RowsPerPage = 200 }); // every talent on one page
        // A separate cost context with the master flag set is used just for this talents panel.
        var masterCosts = new CostAndRequirementsContext(setup.Context, setup.Messages, true);
        using var talents = new TalentPanelFactory(setup.Context, masterCosts, setup.Messages, setup.PlanEvents, setup.Settings)
            .GetTabContent();
        var multiple = PowerPanelTests.Rows<TalentTableRow>(talents).Single(r => r.ToString() == "Sound Constitution");

        Click(Find<Button>(multiple, "_planButton"));

        // Exactly this one warning is shown, and no talent gains a plan.
        Assert.Equal([MessageType.PLANS_UNAVAILABLE_MASTER_MODE_WARNING], setup.Messages.Shown);
        Assert.DoesNotContain(setup.Context.CurrentCharacter.Talents, t => t.Plans.Count > 0);
    }
}
