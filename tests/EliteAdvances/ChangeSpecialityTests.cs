using System.Windows.Forms;
using CharacterData.data.dto;
using CharacterData.data.enums;
using CharacterDataPdfCreation.pdf.handlers;
using CharacterManagementData.logic.elite;
using PdfSharp.Pdf.AcroForms;
using PdfSharp.Pdf.IO;
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.gui.elite.factory;
using WH40kCharacterManager.gui.main.cost;
using WH40kCharacterManager.infrastructure.events;
using WH40kCharacterManager.pdf;
using Xunit;

namespace WH40kCharacterManager.Tests.EliteAdvances;

/// <summary>
/// Shares GameDatabaseTests' collection so it runs alone, since it writes a sheet template into the
/// current directory.
/// </summary>
[Collection(nameof(Database.GameDatabaseTests))]
public sealed class ChangeSpecialityTests
{
    // An Only War character at his first 2500 XP milestone; the owner's choices take the first option: the first speciality by name,
    // then the first talent of each choice. The Ratling World Heavy Gunner keeps his Heavy Gunner advance active beside the new one,
    // as does a Guardsman of any other origin.
    [Theory]
    [InlineData("(1, 1, 0, 'Ratling', 0, 0)", EliteAdvanceType.Fixer, "Ratling Requisitions")]
    [InlineData("(1, 1, 0, 'Heavy Gunner', 0, 0), (0, 1, 0, 'Ratling', 0, NULL), (1, 1, 0, 'Guardsman', 0, NULL)", EliteAdvanceType.Brawler, "Pugilist")]
    [InlineData("(1, 1, 0, 'Heavy Gunner', 0, 0), (1, 1, 0, 'Guardsman', 0, NULL)", EliteAdvanceType.Brawler, "Pugilist")]
    public void ChangedSpecialityGivesItsTalentAndIsOnTheSheet(string advances, EliteAdvanceType speciality, string talent)
    {
        var (character, sheetSpeciality, _) = ChangeSpeciality("xpSpent = 2500", advances, talent);

        Assert.True(character.GetAdvanceByType(speciality)!.Active);
        Assert.Equal(EliteAdvanceData.AdvanceDictionary[speciality], sheetSpeciality);
    }

    // A Ratling changed to Longshooter at his first milestone changes again at the second: Longshooter is not offered again,
    // so the first option is Fixer.
    [Fact]
    public void SpecialityChangedBeforeIsChangedAgain()
    {
        // Milestones come every 2500 XP: 5000 XP with one change already taken is the second
        // milestone.
        var (character, sheetSpeciality, _) = ChangeSpeciality("xpSpent = 5000, xpThresholds = 1",
            "(0, 1, 0, 'Ratling', 0, 0), (1, 1, 0, 'Longshooter', 0, 0)", "Ratling Requisitions");

        Assert.True(character.GetAdvanceByType(EliteAdvanceType.Fixer)!.Active);
        Assert.False(character.GetAdvanceByType(EliteAdvanceType.Longshooter)!.Active);
        Assert.Equal("Fixer", sheetSpeciality);
    }

    // A Ratling changed to Longshooter at his first milestone and to Fixer at his second takes Longshooter, which he holds, again
    // at his third: it is his speciality again, with its aptitudes, and the Ratling's description names it as current.
    [Fact]
    public void SpecialityHeldBeforeIsTakenAgain()
    {
        var (character, sheetSpeciality, ratlingDescription) = ChangeSpeciality("xpSpent = 7500, xpThresholds = 2",
            "(0, 1, 0, 'Ratling', 0, 0), (0, 1, 0, 'Longshooter', 0, 1), (1, 1, 0, 'Fixer', 0, 2)", "The Bigger They Are");

        Assert.True(character.GetAdvanceByType(EliteAdvanceType.Longshooter)!.Active);
        Assert.Contains(character.Aptitudes, aptitude => aptitude.Name == "Fieldcraft");
        Assert.Equal("Longshooter", sheetSpeciality);
        // A row's threshold n is shown as n × 2500 XP, so Fixer, at threshold 2, shows 5000.
        Assert.Contains("Current Ratling Speciality: Longshooter\nPrevious Ratling Specialities:\n- Fixer (on 5000 XP)\n", ratlingDescription);
    }

    // A Guardsman Heavy Gunner changed to Brawler at his first milestone and to Breacher at his second takes Heavy Gunner, whose row
    // stayed active, again at his third: the row gets the third milestone, so the Guardsman's description names it as current.
    [Fact]
    public void ActiveCreationSpecialityIsTakenAgain()
    {
        var (character, sheetSpeciality, guardsmanDescription) = ChangeSpeciality("xpSpent = 7500, xpThresholds = 2",
            "(1, 1, 0, 'Heavy Gunner', 0, 0), (0, 1, 0, 'Ratling', 0, NULL), (0, 1, 0, 'Guardsman', 0, NULL), (0, 1, 0, 'Brawler', 0, 1), " +
            "(1, 1, 0, 'Breacher', 0, 2)", "Ballistic Skill", EliteAdvanceType.HeavyGunner, EliteAdvanceType.Guardsman);

        // At 7500 XP with two changes taken, this is the third milestone, so the row that stayed
        // active gets threshold 3.
        Assert.Equal(3, character.GetAdvanceByType(EliteAdvanceType.HeavyGunner)!.Threshold);
        Assert.False(character.GetAdvanceByType(EliteAdvanceType.Breacher)!.Active);
        Assert.Equal("Heavy Gunner", sheetSpeciality);
        // Previous specialities are listed newest first: Breacher (threshold 2) comes before
        // Brawler (threshold 1).
        Assert.Contains("Current Guardsman Speciality: Heavy Gunner\nPrevious Guardsman Specialities:\n- Breacher (on 5000 XP)\n" +
                        "- Brawler (on 2500 XP)\n", guardsmanDescription);
    }

    /// <summary>Clicks Change Speciality's Buy on the Elite advances tab of an Only War character with the given XP and
    /// advances, the owner taking the first speciality offered or <paramref name="taken"/>, waits for the talent or aptitude the
    /// change gives, and returns the character, the Speciality of his sheet and the description of the Ratling (or <paramref name="described"/>) advance.</summary>
    private static (Character character, string sheetSpeciality, string description) ChangeSpeciality(string xp, string advances, string given,
        EliteAdvanceType? taken = null, EliteAdvanceType described = EliteAdvanceType.Ratling)
    {
        using var loaded = new LoadedCharacter($@"
UPDATE Characters SET creationType = 'OWDefault', talentSet = 'OWDefault', {xp} WHERE id = 1;
INSERT INTO CharacterEliteAdvances (active, characterId, initialRating, name, rating, threshold) VALUES {advances};");
        // Null lets the owner take the first speciality offered.
        loaded.Choices.EliteAdvanceTaken = taken;
        var character = loaded.Context.CurrentCharacter;
        var panel = new EliteAdvancePanelFactory(loaded.Context, new CostAndRequirementsContext(loaded.Context, null!, false),
            new CharacterDependentComponentsUpdateEventManager(), null!).GetTabContent();

        // The row is found by the text of its first control, and that row must hold exactly one
        // button.
        var buyButton = ControlTree.Descendants(panel).OfType<TableLayoutPanel>()
            .Single(row => row.Controls[0].Text == "Change Speciality").Controls.OfType<Button>().Single();
        // The change must be buyable at each of these XP values.
        Assert.True(buyButton.Enabled);
        ControlTree.Click(buyButton);

        // The change completes only after the click returns. SpinUntil returns false after 30
        // seconds, so a change that never completes fails the test instead of hanging it.
        Assert.True(SpinWait.SpinUntil(() => character.Talents.Any(t => t.Name == given) || character.Aptitudes.Any(a => a.Name == given),
            TimeSpan.FromSeconds(30)));
        // The sheet is built from the template in the working folder, so it is copied there before
        // saving.
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Only_War_PC_Sheet.pdf"), "Only_War_PC_Sheet.pdf");
        string sheet = PdfManagerFactory.GetInstance(new PdfManagerFullConfiguration(character, new VerboseWarningAndErrorHandler()))
            .SaveCharacterSheetAttachment();
        using var document = PdfReader.Open(sheet, PdfDocumentOpenMode.Import);
        return (character, ((PdfTextField)document.AcroForm!.Fields["Speciality"]!).Text, EliteAdvance.CreateNewAdvance(described,
            loaded.Context.RequirementsDataSource, loaded.Context.CurrentCreationType.PsykerFactory).Description);
    }
}
