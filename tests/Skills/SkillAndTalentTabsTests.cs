/*
 * Exercises the skills tab, the talents tab and the talents overview panel, each built by its
 * factory. The character is inserted into a copied database and opened through
 * CharacterContext.TryToSetCharacterAsync, so the program manages its state itself. The
 * constructor gives the character 5000 XP, four aptitudes and every characteristic at 40. Each
 * test then sets checkboxes, types text or clicks buttons inside rows found by the recursive Rows
 * helper, and checks ranks, talent counts, XP and the shown counters. Planning steps click a row's
 * only button and perform the single plan that appears in the costs context's PlanManager.
 */
using CharacterData.data.enums;
using CharacterData.logic.talentSet;
using CharacterManagementData.data.dto.character;
using CharacterManagementData.logic;
using CharacterManagementData.logic.character;
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.data.dto.power;
using WH40kCharacterManager.data.dto.talent;
using WH40kCharacterManager.gui.characteristic;
using WH40kCharacterManager.gui.factory;
using WH40kCharacterManager.gui.main.cost;
using WH40kCharacterManager.gui.power;
using WH40kCharacterManager.gui.skill;
using WH40kCharacterManager.gui.skill.factory;
using WH40kCharacterManager.gui.talent;
using WH40kCharacterManager.gui.talent.factory;
using WH40kCharacterManager.infrastructure.events;
using WH40kCharacterManager.io;
using WH40kCharacterManager.io.database;
using WH40kCharacterManager.io.settings;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.character.save;
using WH40kCharacterManager.logic.character.state;
using WH40kCharacterManager.logic.elite.choiceResult;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.logic.skill;
using WH40kCharacterManager.message;
using WH40kCharacterManager.Tests.Database;
using Xunit;
using System.Windows.Forms;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.trait;
using ExtendedCharacterSkill = WH40kCharacterManager.data.dto.skill.ExtendedCharacterSkill;
using ExtendedCharacterCharacteristic = WH40kCharacterManager.data.dto.ExtendedCharacterCharacteristic;

namespace WH40kCharacterManager.Tests.Skills;

/// <summary>
/// The skills and talents tabs as the program makes them (SkillPanelFactory/TalentPanelFactory.GetTabContent) for a
/// character read from a copy of the built CharacterData.db through the character context; rows are bought, planned
/// (the plan then performed) and given specialities as a
/// click would. The costs-and-requirements context is the program's, in standard mode.
/// </summary>
[Collection(nameof(GameDatabaseTests))]
public sealed class SkillAndTalentTabsTests : IDisposable
{
    /// <summary>
    /// Enough XP for a skill rank and two talents, so no purchase here is refused for lack of XP.
    /// </summary>
    private const int StartingXp = 5000;

    private readonly string _folder = Path.Combine(Path.GetTempPath(), "SkillAndTalentTabsTests-" + Guid.NewGuid().ToString("N"));
    private readonly string _previousFolder = Environment.CurrentDirectory;
    private readonly CharacterDatabaseConnectionManager _connection;
    private readonly CharacterContext _context;
    private readonly CostAndRequirementsContext _costs;
    private readonly CoreSettingsFileRepository _settings;

    public SkillAndTalentTabsTests()
    {
        _connection = BuiltDatabase.OpenIn(_folder);
        var provider = _connection.GetStaticCharacterRelatedDataProvider();
        var repository = _connection.GetCharacterRepository();

        var created = new CreatedCharacter
        {
            Name = "Ione", Notes = "", CreationType = "DH2Default", TalentSet = TalentSet.ParseTalentSetName("DH2Default"),
            XpToSpend = StartingXp,
            Aptitudes = new[] { AptitudeType.AGILITY, AptitudeType.GENERAL, AptitudeType.KNOWLEDGE, AptitudeType.WILLPOWER }
                .Select(provider.AptitudeSource.GetCharacterAptitudeByType).ToList(),
            Characteristics = provider.CharacteristicSource.GetAllCharacteristics(true)
                .Select(c => new global::CharacterManagementData.data.dto.characteristic.ExtendedCharacterCharacteristic(c, 40)).ToList(),
        };
        // xUnit constructors cannot be async, so the insert is awaited by blocking.
        repository.InsertCharacterAsync(created).GetAwaiter().GetResult();

        var stateEvents = new CharacterStateChangeEventManager();
        // The context starts with no character, built from the program's state with real
        // repositories and event managers; the owner choice handlers are passed as null.
        var noCharacter = new NoCurrentCharacterState(new CharacterStateRepositories(repository, provider),
            new CharacterOwnerChoiceHandlers(null!, null!, null!, null!, null!, null!, null!, null!),
            new CurrentCharacterStateNotifiers(stateEvents, new CharacterDependentComponentsUpdateEventManager(), new MessageEventManager()),
            new NoEliteAdvances());
        _context = new CharacterContext(noCharacter, stateEvents);
        // Moving from no character to the created one must succeed (true) before any tab can be
        // built.
        Assert.True(_context.TryToSetCharacterAsync(created.Id).GetAwaiter().GetResult());
        // False is the costs context's mode flag, which the class summary calls standard mode.
        _costs = new CostAndRequirementsContext(_context, new Powers.Messages(), false);
        _settings = new CoreSettingsFileRepository(new SettingsFile(Path.Combine(_folder, "settings.txt")));
    }

    public void Dispose()
    {
        _connection.Dispose();
        Environment.CurrentDirectory = _previousFolder;
        Directory.Delete(_folder, true);
    }

    /// <summary>
    /// Read on every access, so it always shows whatever character the context currently holds.
    /// </summary>
    private Character Character => _context.CurrentCharacter;

    [Fact]
    public void SkillRankBoughtGivenBackAndPlannedInTheSkillsTabChangesTheCharacterAndItsXp()
    {
        var skills = _connection.GetStaticCharacterRelatedDataProvider().SkillSource;
        using var panel = Assert.IsType<SkillPanel>(new SkillPanelFactory(skills, _context, _costs, new Powers.Messages(),
            new PlanEventManager(), _settings).GetTabContent());

        var row = Rows<SkillTableRow>(panel).First();
        // The row's ToString is the skill's name, which links the row to its skill data.
        var skill = skills.GetAllSkills().Single(s => s.Name == row.ToString());
        // A fresh row has exactly one enabled rank box, the first; Single fails otherwise.
        var firstRank = Rows<CheckBox>(row).Single(c => c.Enabled);
        // Index 0 is the XP cost of the first rank, e.g. a cost of 100 should leave (4900, 100)
        // after buying it.
        int cost = global::CharacterManagementData.logic.skill.SkillXpManager.GetRankXpCosts(skill, _context.RequirementsDataSource)[0];

        firstRank.Checked = true;
        Assert.Equal(1, Character.GetSkillById(skill.SkillId)!.Rank);
        Assert.Equal((StartingXp - cost, cost), (Character.XpToSpend, Character.XpSpent));

        // Unticking gives the rank back and refunds the XP completely, to (5000, 0).
        firstRank.Checked = false;
        Assert.Equal(0, Character.GetSkillById(skill.SkillId)!.Rank);
        Assert.Equal((StartingXp, 0), (Character.XpToSpend, Character.XpSpent));

        // The row's only button plans the rank; performing the plan applies it and removes it from
        // PlanManager.
        Rows<Button>(row).Single().PerformClick();
        Assert.Single(_costs.PlanManager.Plans).Perform();
        Assert.Equal((1, StartingXp - cost), (Character.GetSkillById(skill.SkillId)!.Rank, Character.XpToSpend));
        // The box is ticked without a click, by the plan being performed.
        Assert.True(firstRank.Checked);
        Assert.Empty(_costs.PlanManager.Plans);

        var specialist = Rows<SpecialistSkillTableRow>(panel).First();
        // The counter text starts with "Skills shown: ", which is 14 characters long, so
        // Substring(14) is the number alone.
        var shown = Rows<Label>(panel).Single(l => l.Text.StartsWith("Skills shown: "));
        string shownBefore = shown.Text;
        // Typing a speciality and clicking the row's button adds the skill with that speciality as
        // a new row, which raises the counter by one.
        Rows<TextBox>(specialist).Single().Text = "Imperium";
        Rows<Button>(specialist).Single().PerformClick();
        var specialistSkill = skills.GetAllSkills().Single(s => s.Name == specialist.ToString());
        Assert.NotNull(Character.GetSkillById(specialistSkill.SkillId, "Imperium"));
        Assert.Equal($"Skills shown: {int.Parse(shownBefore.Substring(14)) + 1}", shown.Text);
    }

    [Fact]
    public void TalentBoughtAndPlannedInTheTalentsTabChangesTheCharacterAndItsXp()
    {
        using var panel = Assert.IsType<TalentPanel>(new TalentPanelFactory(_context, _costs, new Powers.Messages(),
            new PlanEventManager(), _settings).GetTabContent());

        // The first talent row whose only checkbox is enabled, that is, one the character can buy
        // now.
        var row = Rows<TalentTableRow>(panel).First(r => Rows<CheckBox>(r).Single().Enabled);
        // The cost is read from the row's own _costLabel, so the check uses the figure the tab
        // shows.
        int cost = int.Parse(row.Controls.Find("_costLabel", true).Single().Text);

        Rows<CheckBox>(row).Single().Checked = true;

        Assert.Equal(1, Assert.Single(Character.Talents, t => t.Label == row.ToString()).HowMany);
        Assert.Equal((StartingXp - cost, cost), (Character.XpToSpend, Character.XpSpent));

        // A second buyable row, different from the one just bought, for the planning path.
        var planned = Rows<TalentTableRow>(panel).First(r => r != row && Rows<CheckBox>(r).Single().Enabled);
        int plannedCost = int.Parse(planned.Controls.Find("_costLabel", true).Single().Text);
        Rows<Button>(planned).Single().PerformClick();
        Assert.Single(_costs.PlanManager.Plans).Perform();

        Assert.Equal(1, Assert.Single(Character.Talents, t => t.Label == planned.ToString()).HowMany);
        // Both costs are deducted: 5000 - cost - plannedCost.
        Assert.Equal(StartingXp - cost - plannedCost, Character.XpToSpend);
        Assert.Empty(_costs.PlanManager.Plans);
    }

    [Fact]
    public void TalentsOverviewShowsTheTalentsUnderAHeadingRowAndNarrowsThemByAptitudes()
    {
        var talents = _context.TalentSource.AllTalents;
        using var panel = new TalentOverviewPanelFactory(10).GetPanel(talents, new[] { "Agility", "Offence" });
        var shown = Rows<Label>(panel).Single(l => l.Text.StartsWith("Talents shown: "));
        Assert.Equal($"Talents shown: {talents.Count}", shown.Text);
        // The single description row acts as a heading with these three column labels.
        Assert.Equal(new[] { "Name", "Tier", "Aptitudes" }, Rows<Label>(Rows<TalentOverviewDescriptionRow>(panel).Single()).Select(l => l.Text));

        // Ticking the first two aptitude boxes narrows the list to talents whose two aptitudes are
        // exactly the pair given to GetPanel.
        foreach (var aptitude in Rows<CheckBox>(panel).Take(2)) aptitude.Checked = true; // "Has exactly two Aptitudes from:"

        // The pair is sorted before comparing, so the order of the first and second aptitude does
        // not matter; a talent with a missing aptitude never matches.
        var both = talents.Where(t => new[] { t.FirstAptitude?.Name, t.SecondAptitude?.Name }.OrderBy(n => n).SequenceEqual(new[] { "Agility", "Offence" })).ToList();
        Assert.NotEmpty(both);
        Assert.Equal($"Talents shown: {both.Count}", shown.Text);
    }

    /// <summary>
    /// Depth-first over Controls in order; when a child is a T it is returned and its own children
    /// are not searched, otherwise the search goes deeper.
    /// </summary>
    private static IEnumerable<T> Rows<T>(Control parent) where T : Control
        => parent.Controls.Cast<Control>().SelectMany(c => c is T found ? new[] { found } : Rows<T>(c));

    /// <summary>
    /// Gives the context a resolver factory that returns null, so no elite advance choice resolver
    /// exists for these tests.
    /// </summary>
    private sealed class NoEliteAdvances : IEliteAdvanceChoiceResolverFactory
    {
        public IEliteAdvanceChoiceResolver<Character> GetResolver(ICharacterManagementSet<ExtendedCharacterAptitude,
            ExtendedCharacterCharacteristic, ExtendedCharacterSkill, ExtendedCharacterTalent, ExtendedCharacterTrait,
            ExtendedCharacterPower, Character, IUpdateableCharacterTalentSource, IUpdateablePowerSource> set) => null!;
    }
}
