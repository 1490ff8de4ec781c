namespace WH40kCharacterManager.gui {
    partial class NotesPanel {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private RichTextBox _notesBox;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                _notesBox.TextChanged -= HandleNotesChanged;
                
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            _notesBox = new RichTextBox();
            SuspendLayout();
            // 
            // _notesBox
            // 
            _notesBox.Dock = DockStyle.Fill;
            _notesBox.Location = new System.Drawing.Point(0, 0);
            _notesBox.Name = "_notesBox";
            _notesBox.Size = new System.Drawing.Size(225, 228);
            _notesBox.TabIndex = 0;
            _notesBox.Text = "";
            // 
            // NotesPanel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(_notesBox);
            Name = "NotesPanel";
            Size = new System.Drawing.Size(225, 228);
            ResumeLayout(false);
        }

        #endregion
    }
}
