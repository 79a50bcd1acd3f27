namespace OblaRio
{
    partial class FormTemplate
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
            this.label_Input = new System.Windows.Forms.Label();
            this.textBoxFlowFileName = new System.Windows.Forms.TextBox();
            this.label_Templates = new System.Windows.Forms.Label();
            this.listBoxTemplates = new System.Windows.Forms.ListBox();
            this.label_Contents = new System.Windows.Forms.Label();
            this.labelTemplateContents = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Input
            // 
            this.label_Input.AutoSize = true;
            this.label_Input.Location = new System.Drawing.Point(12, 12);
            this.label_Input.Name = "label_Input";
            this.label_Input.Size = new System.Drawing.Size(140, 12);
            this.label_Input.Text = "Enter new sound flow name";
            // 
            // textBoxFlowFileName
            // 
            this.textBoxFlowFileName.Location = new System.Drawing.Point(14, 32);
            this.textBoxFlowFileName.Name = "textBoxFlowFileName";
            this.textBoxFlowFileName.Size = new System.Drawing.Size(250, 19);
            this.textBoxFlowFileName.TabIndex = 0;
            // 
            // label_Templates
            // 
            this.label_Templates.AutoSize = true;
            this.label_Templates.Location = new System.Drawing.Point(12, 64);
            this.label_Templates.Name = "label_Templates";
            this.label_Templates.Size = new System.Drawing.Size(60, 12);
            this.label_Templates.Text = "Template";
            // 
            // listBoxTemplates
            // 
            this.listBoxTemplates.FormattingEnabled = true;
            this.listBoxTemplates.Location = new System.Drawing.Point(14, 82);
            this.listBoxTemplates.Name = "listBoxTemplates";
            this.listBoxTemplates.Size = new System.Drawing.Size(200, 280);
            this.listBoxTemplates.TabIndex = 1;
            this.listBoxTemplates.SelectedIndexChanged += new System.EventHandler(this.listBoxTemplates_SelectedIndexChanged);
            // 
            // label_Contents
            // 
            this.label_Contents.AutoSize = true;
            this.label_Contents.Location = new System.Drawing.Point(224, 64);
            this.label_Contents.Name = "label_Contents";
            this.label_Contents.Size = new System.Drawing.Size(120, 12);
            this.label_Contents.Text = "Flow of the template";
            // 
            // labelTemplateContents
            // 
            this.labelTemplateContents.BackColor = System.Drawing.SystemColors.Window;
            this.labelTemplateContents.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTemplateContents.Location = new System.Drawing.Point(226, 82);
            this.labelTemplateContents.Name = "labelTemplateContents";
            this.labelTemplateContents.Size = new System.Drawing.Size(300, 280);
            this.labelTemplateContents.Text = "";
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(370, 374);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 25);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(451, 374);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormTemplate
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(540, 411);
            this.Controls.Add(this.label_Input);
            this.Controls.Add(this.textBoxFlowFileName);
            this.Controls.Add(this.label_Templates);
            this.Controls.Add(this.listBoxTemplates);
            this.Controls.Add(this.label_Contents);
            this.Controls.Add(this.labelTemplateContents);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTemplate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New sound flow";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTemplate_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label label_Input;
        public System.Windows.Forms.TextBox textBoxFlowFileName;
        private System.Windows.Forms.Label label_Templates;
        public System.Windows.Forms.ListBox listBoxTemplates;
        private System.Windows.Forms.Label label_Contents;
        public System.Windows.Forms.Label labelTemplateContents;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}
