namespace WH40kCharacterManager.gui.modal;

partial class UserCreationDialog
{
    private System.ComponentModel.IContainer components = null;
    private TableLayoutPanel _mainLayoutPanel;
    private TextBox _usernameBox;
    private TextBox _emailBox;
    private TextBox _passwordBox;
    private Button _createButton;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        _mainLayoutPanel = new TableLayoutPanel();
        _usernameBox = new TextBox();
        _emailBox = new TextBox();
        _passwordBox = new TextBox();
        _createButton = new Button();
        _mainLayoutPanel.SuspendLayout();
        SuspendLayout();
        // 
        // _mainLayoutPanel
        // 
        _mainLayoutPanel.ColumnCount = 2;
        _mainLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
        _mainLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65F));
        _mainLayoutPanel.Controls.Add(new Label { Text = "Username", Anchor = AnchorStyles.Left, AutoSize = true }, 0, 0);
        _mainLayoutPanel.Controls.Add(_usernameBox, 1, 0);
        _mainLayoutPanel.Controls.Add(new Label { Text = "Email", Anchor = AnchorStyles.Left, AutoSize = true }, 0, 1);
        _mainLayoutPanel.Controls.Add(_emailBox, 1, 1);
        _mainLayoutPanel.Controls.Add(new Label { Text = "Password", Anchor = AnchorStyles.Left, AutoSize = true }, 0, 2);
        _mainLayoutPanel.Controls.Add(_passwordBox, 1, 2);
        _mainLayoutPanel.Controls.Add(_createButton, 1, 3);
        _mainLayoutPanel.Dock = DockStyle.Fill;
        _mainLayoutPanel.Name = "_mainLayoutPanel";
        _mainLayoutPanel.Padding = new Padding(8);
        _mainLayoutPanel.RowCount = 4;
        for (int row = 0; row < 4; row++)
            _mainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        _mainLayoutPanel.Size = new Size(420, 180);
        _mainLayoutPanel.TabIndex = 0;
        // 
        // _usernameBox
        // 
        _usernameBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        _usernameBox.Name = "_usernameBox";
        _usernameBox.TabIndex = 0;
        _usernameBox.TextChanged += HandleUsernameChanged;
        // 
        // _emailBox
        // 
        _emailBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        _emailBox.Name = "_emailBox";
        _emailBox.TabIndex = 1;
        _emailBox.TextChanged += HandleEmailChanged;
        // 
        // _passwordBox
        // 
        _passwordBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        _passwordBox.Name = "_passwordBox";
        _passwordBox.TabIndex = 2;
        _passwordBox.UseSystemPasswordChar = true;
        _passwordBox.TextChanged += HandlePasswordChanged;
        // 
        // _createButton
        // 
        _createButton.Anchor = AnchorStyles.Right;
        _createButton.Name = "_createButton";
        _createButton.Size = new Size(96, 30);
        _createButton.TabIndex = 3;
        _createButton.Text = "Create";
        _createButton.UseVisualStyleBackColor = true;
        _createButton.Click += HandleCreateButtonClick;
        // 
        // UserCreationDialog
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(420, 180);
        Controls.Add(_mainLayoutPanel);
        Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "UserCreationDialog";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Create user";
        _mainLayoutPanel.ResumeLayout(false);
        _mainLayoutPanel.PerformLayout();
        ResumeLayout(false);
    }

    #endregion
}
