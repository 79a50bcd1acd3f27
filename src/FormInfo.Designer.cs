namespace OblaRio
{
    partial class FormInfo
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
            this.label_name = new System.Windows.Forms.Label();
            this.label_description = new System.Windows.Forms.Label();
            this.label_version = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 14F, System.Drawing.FontStyle.Bold);
            this.label_name.Location = new System.Drawing.Point(16, 16);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(90, 24);
            this.label_name.Text = "OblaRio";
            // 
            // label_description
            // 
            this.label_description.AutoSize = true;
            this.label_description.Location = new System.Drawing.Point(18, 50);
            this.label_description.Name = "label_description";
            this.label_description.Size = new System.Drawing.Size(260, 12);
            this.label_description.Text = "Sound data editor for model-railway sound decoders";
            // 
            // label_version
            // 
            this.label_version.AutoSize = true;
            this.label_version.Location = new System.Drawing.Point(18, 72);
            this.label_version.Name = "label_version";
            this.label_version.Size = new System.Drawing.Size(50, 12);
            this.label_version.Text = "Version";
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(245, 100);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 25);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // FormInfo
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonOk;
            this.ClientSize = new System.Drawing.Size(334, 137);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.label_description);
            this.Controls.Add(this.label_version);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Information";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.Label label_description;
        public System.Windows.Forms.Label label_version;
        private System.Windows.Forms.Button buttonOk;
    }
}
