namespace OblaRio
{
    partial class FormSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label_lang = new System.Windows.Forms.Label();
            this.cBox_lang = new System.Windows.Forms.ComboBox();
            this.checkBox_IgnoreProgramWarning = new System.Windows.Forms.CheckBox();
            this.checkBox_AutoProgram = new System.Windows.Forms.CheckBox();
            this.label_TempDir = new System.Windows.Forms.Label();
            this.textBox_TempDir = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_lang
            // 
            this.label_lang.AutoSize = true;
            this.label_lang.Location = new System.Drawing.Point(12, 16);
            this.label_lang.Name = "label_lang";
            this.label_lang.Size = new System.Drawing.Size(200, 12);
            this.label_lang.Text = "Language of the flow steps (en / ja)";
            // 
            // cBox_lang
            // 
            this.cBox_lang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBox_lang.FormattingEnabled = true;
            this.cBox_lang.Items.AddRange(new object[] {
            "en",
            "ja"});
            this.cBox_lang.Location = new System.Drawing.Point(250, 12);
            this.cBox_lang.Name = "cBox_lang";
            this.cBox_lang.Size = new System.Drawing.Size(80, 20);
            this.cBox_lang.TabIndex = 0;
            // 
            // checkBox_IgnoreProgramWarning
            // 
            this.checkBox_IgnoreProgramWarning.AutoSize = true;
            this.checkBox_IgnoreProgramWarning.Location = new System.Drawing.Point(14, 46);
            this.checkBox_IgnoreProgramWarning.Name = "checkBox_IgnoreProgramWarning";
            this.checkBox_IgnoreProgramWarning.Size = new System.Drawing.Size(300, 16);
            this.checkBox_IgnoreProgramWarning.TabIndex = 1;
            this.checkBox_IgnoreProgramWarning.Text = "Write to the decoder without asking first";
            this.checkBox_IgnoreProgramWarning.UseVisualStyleBackColor = true;
            // 
            // checkBox_AutoProgram
            // 
            this.checkBox_AutoProgram.AutoSize = true;
            this.checkBox_AutoProgram.Location = new System.Drawing.Point(14, 72);
            this.checkBox_AutoProgram.Name = "checkBox_AutoProgram";
            this.checkBox_AutoProgram.Size = new System.Drawing.Size(300, 16);
            this.checkBox_AutoProgram.TabIndex = 2;
            this.checkBox_AutoProgram.Text = "Write the sound data when a decoder without sound is found";
            this.checkBox_AutoProgram.UseVisualStyleBackColor = true;
            // 
            // label_TempDir
            // 
            this.label_TempDir.AutoSize = true;
            this.label_TempDir.Location = new System.Drawing.Point(12, 104);
            this.label_TempDir.Name = "label_TempDir";
            this.label_TempDir.Size = new System.Drawing.Size(100, 12);
            this.label_TempDir.Text = "Temporary folder";
            // 
            // textBox_TempDir
            // 
            this.textBox_TempDir.Location = new System.Drawing.Point(14, 122);
            this.textBox_TempDir.Name = "textBox_TempDir";
            this.textBox_TempDir.Size = new System.Drawing.Size(396, 19);
            this.textBox_TempDir.TabIndex = 3;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(254, 156);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 25);
            this.buttonOk.TabIndex = 4;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(335, 156);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormSettings
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(424, 193);
            this.Controls.Add(this.label_lang);
            this.Controls.Add(this.cBox_lang);
            this.Controls.Add(this.checkBox_IgnoreProgramWarning);
            this.Controls.Add(this.checkBox_AutoProgram);
            this.Controls.Add(this.label_TempDir);
            this.Controls.Add(this.textBox_TempDir);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_lang;
        public System.Windows.Forms.ComboBox cBox_lang;
        public System.Windows.Forms.CheckBox checkBox_IgnoreProgramWarning;
        public System.Windows.Forms.CheckBox checkBox_AutoProgram;
        private System.Windows.Forms.Label label_TempDir;
        public System.Windows.Forms.TextBox textBox_TempDir;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}
