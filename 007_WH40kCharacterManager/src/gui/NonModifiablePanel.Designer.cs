using GuiBaseClasses;

namespace WH40kCharacterManager.gui {
    partial class NonModifiablePanel {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel _tableLayoutPanel;
        private Label label3;
        private Label xpSpentLine;
        private Label label4;
        private Label _aptitudeLabel;
        private Label label1;
        private Label label2;
        private Label _woundsLabel;
        private Label label5;
        
        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                _fateControl.TextChanged -= HandleFateChanged;
                
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            _tableLayoutPanel = new TableLayoutPanel();
            label5 = new Label();
            label1 = new Label();
            label3 = new Label();
            xpSpentLine = new Label();
            label4 = new Label();
            _aptitudeLabel = new Label();
            label2 = new Label();
            _woundsLabel = new Label();
            _tableLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // _tableLayoutPanel
            // 
            _tableLayoutPanel.AutoScroll = true;
            _tableLayoutPanel.AutoSize = true;
            _tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _tableLayoutPanel.ColumnCount = 2;
            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 105F));
            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _tableLayoutPanel.Controls.Add(label5, 0, 5);
            _tableLayoutPanel.Controls.Add(label1, 0, 3);
            _tableLayoutPanel.Controls.Add(label3, 0, 0);
            _tableLayoutPanel.Controls.Add(xpSpentLine, 1, 0);
            _tableLayoutPanel.Controls.Add(label4, 0, 1);
            _tableLayoutPanel.Controls.Add(_aptitudeLabel, 0, 2);
            _tableLayoutPanel.Controls.Add(label2, 0, 4);
            _tableLayoutPanel.Controls.Add(_woundsLabel, 1, 3);
            _tableLayoutPanel.Dock = DockStyle.Fill;
            _tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            _tableLayoutPanel.Margin = new Padding(4, 3, 4, 3);
            _tableLayoutPanel.Name = "_tableLayoutPanel";
            _tableLayoutPanel.RowCount = 6;
            _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            _tableLayoutPanel.Size = new System.Drawing.Size(628, 673);
            _tableLayoutPanel.TabIndex = 7;
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Left;
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label5.Location = new System.Drawing.Point(4, 401);
            label5.Margin = new Padding(4, 0, 4, 0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(47, 15);
            label5.TabIndex = 12;
            label5.Text = "Traits:";
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label1.Location = new System.Drawing.Point(4, 94);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(62, 15);
            label1.TabIndex = 8;
            label1.Text = "Wounds:";
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Left;
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label3.Location = new System.Drawing.Point(4, 7);
            label3.Margin = new Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(68, 15);
            label3.TabIndex = 0;
            label3.Text = "XP spent:";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xpSpentLine
            // 
            xpSpentLine.Anchor = AnchorStyles.Left;
            xpSpentLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            xpSpentLine.Location = new System.Drawing.Point(109, 1);
            xpSpentLine.Margin = new Padding(4, 0, 4, 0);
            xpSpentLine.Name = "xpSpentLine";
            xpSpentLine.Size = new System.Drawing.Size(93, 27);
            xpSpentLine.TabIndex = 5;
            xpSpentLine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Left;
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label4.Location = new System.Drawing.Point(4, 36);
            label4.Margin = new Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(70, 15);
            label4.TabIndex = 3;
            label4.Text = "Aptitudes:";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _aptitudeLabel
            // 
            _aptitudeLabel.Anchor = AnchorStyles.Left;
            _aptitudeLabel.AutoSize = true;
            _tableLayoutPanel.SetColumnSpan(_aptitudeLabel, 2);
            _aptitudeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            _aptitudeLabel.Location = new System.Drawing.Point(4, 65);
            _aptitudeLabel.Margin = new Padding(4, 0, 4, 0);
            _aptitudeLabel.Name = "_aptitudeLabel";
            _aptitudeLabel.Size = new System.Drawing.Size(0, 15);
            _aptitudeLabel.TabIndex = 4;
            _aptitudeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Left;
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label2.Location = new System.Drawing.Point(4, 123);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(82, 15);
            label2.TabIndex = 9;
            label2.Text = "Fate points:";
            // 
            // _woundsLabel
            // 
            _woundsLabel.Anchor = AnchorStyles.Left;
            _woundsLabel.AutoSize = true;
            _woundsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            _woundsLabel.Location = new System.Drawing.Point(109, 94);
            _woundsLabel.Margin = new Padding(4, 0, 4, 0);
            _woundsLabel.Name = "_woundsLabel";
            _woundsLabel.Size = new System.Drawing.Size(0, 15);
            _woundsLabel.TabIndex = 10;
            // 
            // NonModifiablePanel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_tableLayoutPanel);
            Margin = new Padding(4, 3, 4, 3);
            Name = "NonModifiablePanel";
            Size = new System.Drawing.Size(628, 673);
            _tableLayoutPanel.ResumeLayout(false);
            _tableLayoutPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
