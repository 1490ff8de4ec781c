using System.ComponentModel;
using System.Collections.Immutable;
using System.Windows.Forms;
using WH40kCharacterManager.logic.skill.events;
using WH40kCharacterManager.viewModel.skills;

namespace WH40kCharacterManager.gui.skill;

partial class SkillCheckboxes
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            _viewModel.Dispose();
            _upgradeEventPublisher.UpgradeAvailabilityUpdateRequested -= HandleFirstUncheckedCheckboxEnableChange;
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    private static int LastPossibleRankIndex => 3;
    private int MinimumRank => _viewModel.MinimumRank;
    private int CurrentRank => _viewModel.CurrentRank;

    private readonly SkillCheckboxesViewModel _viewModel;
    private readonly ISkillUpgradeEventPublisher _upgradeEventPublisher;
    private readonly ImmutableList<CheckBox> _checkboxes;

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        _thirdCheckbox = new System.Windows.Forms.CheckBox();
        _fourthCheckbox = new System.Windows.Forms.CheckBox();
        _firstCheckbox = new System.Windows.Forms.CheckBox();
        _secondCheckbox = new System.Windows.Forms.CheckBox();
        tableLayoutPanel1.SuspendLayout();
        SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.AutoSize = true;
        tableLayoutPanel1.ColumnCount = 4;
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        tableLayoutPanel1.Controls.Add(_thirdCheckbox, 2, 0);
        tableLayoutPanel1.Controls.Add(_fourthCheckbox, 3, 0);
        tableLayoutPanel1.Controls.Add(_firstCheckbox, 0, 0);
        tableLayoutPanel1.Controls.Add(_secondCheckbox, 1, 0);
        tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 1;
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.Size = new System.Drawing.Size(100, 20);
        tableLayoutPanel1.TabIndex = 1;
        // 
        // _thirdCheckbox
        // 
        _thirdCheckbox.Anchor = System.Windows.Forms.AnchorStyles.None;
        _thirdCheckbox.AutoSize = true;
        _thirdCheckbox.Location = new System.Drawing.Point(55, 3);
        _thirdCheckbox.Margin = new System.Windows.Forms.Padding(0);
        _thirdCheckbox.Name = "_thirdCheckbox";
        _thirdCheckbox.Size = new System.Drawing.Size(15, 14);
        _thirdCheckbox.TabIndex = 4;
        _thirdCheckbox.UseVisualStyleBackColor = true;
        // 
        // _fourthCheckbox
        // 
        _fourthCheckbox.Anchor = System.Windows.Forms.AnchorStyles.None;
        _fourthCheckbox.AutoSize = true;
        _fourthCheckbox.Location = new System.Drawing.Point(80, 3);
        _fourthCheckbox.Margin = new System.Windows.Forms.Padding(0);
        _fourthCheckbox.Name = "_fourthCheckbox";
        _fourthCheckbox.Size = new System.Drawing.Size(15, 14);
        _fourthCheckbox.TabIndex = 2;
        _fourthCheckbox.UseVisualStyleBackColor = true;
        // 
        // _firstCheckbox
        // 
        _firstCheckbox.Anchor = System.Windows.Forms.AnchorStyles.None;
        _firstCheckbox.AutoSize = true;
        _firstCheckbox.Location = new System.Drawing.Point(5, 3);
        _firstCheckbox.Margin = new System.Windows.Forms.Padding(0);
        _firstCheckbox.Name = "_firstCheckbox";
        _firstCheckbox.Size = new System.Drawing.Size(15, 14);
        _firstCheckbox.TabIndex = 1;
        _firstCheckbox.UseVisualStyleBackColor = true;
        // 
        // _secondCheckbox
        // 
        _secondCheckbox.Anchor = System.Windows.Forms.AnchorStyles.None;
        _secondCheckbox.AutoSize = true;
        _secondCheckbox.Location = new System.Drawing.Point(30, 3);
        _secondCheckbox.Margin = new System.Windows.Forms.Padding(0);
        _secondCheckbox.Name = "_secondCheckbox";
        _secondCheckbox.Size = new System.Drawing.Size(15, 14);
        _secondCheckbox.TabIndex = 0;
        _secondCheckbox.UseVisualStyleBackColor = true;
        // 
        // SkillCheckboxes
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        AutoSize = true;
        Controls.Add(tableLayoutPanel1);
        Margin = new System.Windows.Forms.Padding(0);
        Name = "SkillCheckboxes";
        Size = new System.Drawing.Size(100, 20);
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private CheckBox _thirdCheckbox;
    private CheckBox _fourthCheckbox;
    private CheckBox _firstCheckbox;
    private CheckBox _secondCheckbox;
}
