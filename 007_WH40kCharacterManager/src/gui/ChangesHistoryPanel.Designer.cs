namespace WH40kCharacterManager.gui
{
    partial class ChangesHistoryPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer? components = null;

        private System.Windows.Forms.TreeView? _changesTreeView;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            _changesTreeView = new TreeView();
            SuspendLayout();
            // 
            // _changesTreeView
            // 
            _changesTreeView.Dock = DockStyle.Fill;
            _changesTreeView.Location = new Point(0, 0);
            _changesTreeView.Name = "_changesTreeView";
            _changesTreeView.Size = new Size(311, 287);
            _changesTreeView.TabIndex = 0;
            // 
            // ChangesHistoryPanel
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_changesTreeView);
            Name = "ChangesHistoryPanel";
            Size = new Size(311, 287);
            ResumeLayout(false);
        }

        #endregion
    }
}
