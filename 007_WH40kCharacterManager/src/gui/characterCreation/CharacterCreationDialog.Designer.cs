namespace WH40kCharacterManager.gui.characterCreation
{
    partial class CharacterCreationDialog
    {
        private System.ComponentModel.IContainer components = null;

        private FlowLayoutPanel _typePanel;
        private Button _startButton;
        private Panel _stagePanel;
        private FlowLayoutPanel _buttonsPanel;
        private Button _backButton;
        private Button _nextButton;
        private Label _errorLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            _typePanel = new FlowLayoutPanel();
            _startButton = new Button();
            _stagePanel = new Panel();
            _buttonsPanel = new FlowLayoutPanel();
            _backButton = new Button();
            _nextButton = new Button();
            _errorLabel = new Label();
            _buttonsPanel.SuspendLayout();
            SuspendLayout();
            // 
            // _typePanel
            // 
            _typePanel.AutoSize = true;
            _typePanel.Dock = DockStyle.Top;
            _typePanel.Name = "_typePanel";
            _typePanel.Padding = new Padding(6);
            // 
            // _startButton
            // 
            _startButton.AutoSize = true;
            _startButton.Name = "_startButton";
            _startButton.Text = "Start";
            _startButton.Click += HandleStartButtonClicked;
            // 
            // _stagePanel
            // 
            _stagePanel.AutoScroll = true;
            _stagePanel.Dock = DockStyle.Fill;
            _stagePanel.Name = "_stagePanel";
            _stagePanel.Padding = new Padding(6);
            // 
            // _buttonsPanel
            // 
            _buttonsPanel.AutoSize = true;
            _buttonsPanel.Controls.Add(_backButton);
            _buttonsPanel.Controls.Add(_nextButton);
            _buttonsPanel.Controls.Add(_errorLabel);
            _buttonsPanel.Dock = DockStyle.Bottom;
            _buttonsPanel.Name = "_buttonsPanel";
            _buttonsPanel.Padding = new Padding(6);
            // 
            // _backButton
            // 
            _backButton.AutoSize = true;
            _backButton.Enabled = false;
            _backButton.Name = "_backButton";
            _backButton.Text = "Back";
            _backButton.Click += HandleBackButtonClicked;
            // 
            // _nextButton
            // 
            _nextButton.AutoSize = true;
            _nextButton.Enabled = false;
            _nextButton.Name = "_nextButton";
            _nextButton.Text = "Next";
            _nextButton.Click += HandleNextButtonClicked;
            // 
            // _errorLabel
            // 
            _errorLabel.Anchor = AnchorStyles.Left;
            _errorLabel.AutoSize = true;
            _errorLabel.ForeColor = System.Drawing.Color.DarkRed;
            _errorLabel.Name = "_errorLabel";
            // 
            // CharacterCreationDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 600);
            Controls.Add(_stagePanel);
            Controls.Add(_buttonsPanel);
            Controls.Add(_typePanel);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            Name = "CharacterCreationDialog";
            StartPosition = FormStartPosition.CenterParent;
            Text = "New character";
            FormClosing += HandleFormClosing;
            _buttonsPanel.ResumeLayout(false);
            _buttonsPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
