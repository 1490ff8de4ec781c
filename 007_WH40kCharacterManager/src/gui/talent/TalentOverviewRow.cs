/*
 * Shows one talent of the overview as a three-column table row, or the column headings when it is
 * built from plain texts. The talent constructor fills the labels through the text constructor and
 * then attaches the description to the name as a tool tip. The aptitudes column is the two
 * aptitude names joined by a comma, and a null aptitude leaves its side empty.
 */
using WH40kCharacterManager.data.dto.talent;

namespace WH40kCharacterManager.gui.talent;

/// <summary>A talent of the talents overview: its name (description as tool tip), tier and aptitudes.</summary>
public sealed class TalentOverviewRow : UserControl
{
    /// <summary>
    /// AutoPopDelay is in milliseconds, so a long description stays up for thirty seconds.
    /// </summary>
    private readonly ToolTip _descriptionToolTip = new() { AutoPopDelay = 30000 };

    public TalentOverviewRow(StandaloneTalent talent)
        : this(talent.Name, talent.Tier.ToString(), $"{talent.FirstAptitude?.Name}, {talent.SecondAptitude?.Name}")
    {
        // The chained constructor has already run InitializeComponent, so _nameLabel exists when
        // the tool tip is attached.
        _descriptionToolTip.SetToolTip(_nameLabel, talent.Description);
    }

    /// <summary>A row of the given texts, also the heading row of the overview.</summary>
    internal TalentOverviewRow(string name, string tier, string aptitudes)
    {
        InitializeComponent();
        _nameLabel.Text = name;
        _tierLabel.Text = tier;
        _aptitudesLabel.Text = aptitudes;
        _mainPanel.CellPaint += GuiBaseClasses.GuiUtils.TableLayoutColumnPaintEventHandler;
    }

    /// <summary>
    /// Returns the shown name, so the heading row returns its "Name" heading.
    /// </summary>
    public override string ToString() => _nameLabel.Text;

    #region Component Designer generated code

    private System.ComponentModel.IContainer? components = null;
    private TableLayoutPanel _mainPanel;
    private Label _nameLabel;
    private Label _tierLabel;
    private Label _aptitudesLabel;

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            _descriptionToolTip.Dispose();
            components?.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        _mainPanel = new TableLayoutPanel();
        _nameLabel = new Label();
        _tierLabel = new Label();
        _aptitudesLabel = new Label();
        _mainPanel.SuspendLayout();
        SuspendLayout();
        // 
        // _mainPanel
        // 
        _mainPanel.ColumnCount = 3;
        _mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
        _mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
        _mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 320F));
        _mainPanel.Controls.Add(_nameLabel, 0, 0);
        _mainPanel.Controls.Add(_tierLabel, 1, 0);
        _mainPanel.Controls.Add(_aptitudesLabel, 2, 0);
        _mainPanel.Dock = DockStyle.Fill;
        _mainPanel.Name = "_mainPanel";
        _mainPanel.RowCount = 1;
        _mainPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
        _mainPanel.Size = new Size(680, 30);
        // 
        // _nameLabel
        // 
        _nameLabel.Anchor = AnchorStyles.Left;
        _nameLabel.AutoSize = true;
        _nameLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 238);
        _nameLabel.Name = "_nameLabel";
        // 
        // _tierLabel
        // 
        _tierLabel.Anchor = AnchorStyles.None;
        _tierLabel.AutoSize = true;
        _tierLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 238);
        _tierLabel.Name = "_tierLabel";
        // 
        // _aptitudesLabel
        // 
        _aptitudesLabel.Anchor = AnchorStyles.Left;
        _aptitudesLabel.AutoSize = true;
        _aptitudesLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 238);
        _aptitudesLabel.Name = "_aptitudesLabel";
        // 
        // TalentOverviewRow
        // 
        AutoScaleMode = AutoScaleMode.None;
        Controls.Add(_mainPanel);
        Name = "TalentOverviewRow";
        Size = new Size(680, 30);
        _mainPanel.ResumeLayout(false);
        _mainPanel.PerformLayout();
        ResumeLayout(false);
    }

    #endregion
}
