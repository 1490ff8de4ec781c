namespace WH40kCharacterManager.gui.talent;

/// <summary>The heading row of the talents overview: what each column of <see cref="TalentOverviewRow"/> shows.</summary>
public sealed class TalentOverviewDescriptionRow : UserControl
{
    public TalentOverviewDescriptionRow()
    {
        var headings = new TalentOverviewRow("Name", "Tier", "Aptitudes") { Dock = DockStyle.Fill };
        Size = headings.Size;
        Controls.Add(headings);
    }
}
