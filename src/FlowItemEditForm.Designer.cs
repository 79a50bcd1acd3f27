namespace OblaRio
{
    partial class FlowItemEditForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlowItemEditForm));
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_Help = new System.Windows.Forms.Label();
            this.comboBox_Command = new System.Windows.Forms.ComboBox();
            this.comboBox_Param3 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_Param2 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_Param1 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.comboBox_if_cond2 = new System.Windows.Forms.ComboBox();
            this.comboBox_if_ope = new System.Windows.Forms.ComboBox();
            this.comboBox_if_cond1 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox_if_truelabel = new System.Windows.Forms.ComboBox();
            this.comboBox_if_falselabel = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label_Help);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label_Help
            // 
            this.label_Help.AutoEllipsis = true;
            resources.ApplyResources(this.label_Help, "label_Help");
            this.label_Help.Name = "label_Help";
            // 
            // comboBox_Command
            // 
            this.comboBox_Command.FormattingEnabled = true;
            this.comboBox_Command.Items.AddRange(new object[] {
            resources.GetString("comboBox_Command.Items"),
            resources.GetString("comboBox_Command.Items1"),
            resources.GetString("comboBox_Command.Items2"),
            resources.GetString("comboBox_Command.Items3"),
            resources.GetString("comboBox_Command.Items4"),
            resources.GetString("comboBox_Command.Items5"),
            resources.GetString("comboBox_Command.Items6"),
            resources.GetString("comboBox_Command.Items7"),
            resources.GetString("comboBox_Command.Items8"),
            resources.GetString("comboBox_Command.Items9"),
            resources.GetString("comboBox_Command.Items10"),
            resources.GetString("comboBox_Command.Items11"),
            resources.GetString("comboBox_Command.Items12"),
            resources.GetString("comboBox_Command.Items13"),
            resources.GetString("comboBox_Command.Items14"),
            resources.GetString("comboBox_Command.Items15"),
            resources.GetString("comboBox_Command.Items16"),
            resources.GetString("comboBox_Command.Items17"),
            resources.GetString("comboBox_Command.Items18"),
            resources.GetString("comboBox_Command.Items19"),
            resources.GetString("comboBox_Command.Items20"),
            resources.GetString("comboBox_Command.Items21"),
            resources.GetString("comboBox_Command.Items22"),
            resources.GetString("comboBox_Command.Items23"),
            resources.GetString("comboBox_Command.Items24"),
            resources.GetString("comboBox_Command.Items25"),
            resources.GetString("comboBox_Command.Items26"),
            resources.GetString("comboBox_Command.Items27"),
            resources.GetString("comboBox_Command.Items28"),
            resources.GetString("comboBox_Command.Items29"),
            resources.GetString("comboBox_Command.Items30"),
            resources.GetString("comboBox_Command.Items31"),
            resources.GetString("comboBox_Command.Items32"),
            resources.GetString("comboBox_Command.Items33"),
            resources.GetString("comboBox_Command.Items34")});
            resources.ApplyResources(this.comboBox_Command, "comboBox_Command");
            this.comboBox_Command.Name = "comboBox_Command";
            this.comboBox_Command.TextChanged += new System.EventHandler(this.comboBox_Command_TextChanged);
            // 
            // comboBox_Param3
            // 
            this.comboBox_Param3.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_Param3, "comboBox_Param3");
            this.comboBox_Param3.Name = "comboBox_Param3";
            this.comboBox_Param3.SelectedIndexChanged += new System.EventHandler(this.comboBox_Param3_TextUpdate);
            this.comboBox_Param3.TextUpdate += new System.EventHandler(this.comboBox_Param3_TextUpdate);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // comboBox_Param2
            // 
            this.comboBox_Param2.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_Param2, "comboBox_Param2");
            this.comboBox_Param2.Name = "comboBox_Param2";
            this.comboBox_Param2.SelectedIndexChanged += new System.EventHandler(this.comboBox_Param2_TextUpdate);
            this.comboBox_Param2.TextUpdate += new System.EventHandler(this.comboBox_Param2_TextUpdate);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // comboBox_Param1
            // 
            this.comboBox_Param1.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_Param1, "comboBox_Param1");
            this.comboBox_Param1.Name = "comboBox_Param1";
            this.comboBox_Param1.SelectedIndexChanged += new System.EventHandler(this.comboBox_Param1_TextUpdate);
            this.comboBox_Param1.TextUpdate += new System.EventHandler(this.comboBox_Param1_TextUpdate);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.comboBox_Param1);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.comboBox_Param2);
            this.tabPage1.Controls.Add(this.comboBox_Param3);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.comboBox_if_cond2);
            this.tabPage2.Controls.Add(this.comboBox_if_ope);
            this.tabPage2.Controls.Add(this.comboBox_if_cond1);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.comboBox_if_truelabel);
            this.tabPage2.Controls.Add(this.comboBox_if_falselabel);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // comboBox_if_cond2
            // 
            this.comboBox_if_cond2.FormattingEnabled = true;
            this.comboBox_if_cond2.Items.AddRange(new object[] {
            resources.GetString("comboBox_if_cond2.Items"),
            resources.GetString("comboBox_if_cond2.Items1")});
            resources.ApplyResources(this.comboBox_if_cond2, "comboBox_if_cond2");
            this.comboBox_if_cond2.Name = "comboBox_if_cond2";
            this.comboBox_if_cond2.SelectedIndexChanged += new System.EventHandler(this.comboBox_if_cond1_TextUpdate);
            this.comboBox_if_cond2.TextUpdate += new System.EventHandler(this.comboBox_if_cond1_TextUpdate);
            // 
            // comboBox_if_ope
            // 
            this.comboBox_if_ope.FormattingEnabled = true;
            this.comboBox_if_ope.Items.AddRange(new object[] {
            resources.GetString("comboBox_if_ope.Items"),
            resources.GetString("comboBox_if_ope.Items1"),
            resources.GetString("comboBox_if_ope.Items2"),
            resources.GetString("comboBox_if_ope.Items3"),
            resources.GetString("comboBox_if_ope.Items4"),
            resources.GetString("comboBox_if_ope.Items5")});
            resources.ApplyResources(this.comboBox_if_ope, "comboBox_if_ope");
            this.comboBox_if_ope.Name = "comboBox_if_ope";
            this.comboBox_if_ope.SelectedIndexChanged += new System.EventHandler(this.comboBox_if_cond1_TextUpdate);
            this.comboBox_if_ope.SelectionChangeCommitted += new System.EventHandler(this.comboBox_if_ope_SelectionChangeCommitted);
            this.comboBox_if_ope.TextUpdate += new System.EventHandler(this.comboBox_if_cond1_TextUpdate);
            // 
            // comboBox_if_cond1
            // 
            this.comboBox_if_cond1.FormattingEnabled = true;
            this.comboBox_if_cond1.Items.AddRange(new object[] {
            resources.GetString("comboBox_if_cond1.Items"),
            resources.GetString("comboBox_if_cond1.Items1"),
            resources.GetString("comboBox_if_cond1.Items2"),
            resources.GetString("comboBox_if_cond1.Items3"),
            resources.GetString("comboBox_if_cond1.Items4"),
            resources.GetString("comboBox_if_cond1.Items5"),
            resources.GetString("comboBox_if_cond1.Items6"),
            resources.GetString("comboBox_if_cond1.Items7"),
            resources.GetString("comboBox_if_cond1.Items8"),
            resources.GetString("comboBox_if_cond1.Items9"),
            resources.GetString("comboBox_if_cond1.Items10"),
            resources.GetString("comboBox_if_cond1.Items11"),
            resources.GetString("comboBox_if_cond1.Items12"),
            resources.GetString("comboBox_if_cond1.Items13"),
            resources.GetString("comboBox_if_cond1.Items14"),
            resources.GetString("comboBox_if_cond1.Items15"),
            resources.GetString("comboBox_if_cond1.Items16"),
            resources.GetString("comboBox_if_cond1.Items17"),
            resources.GetString("comboBox_if_cond1.Items18"),
            resources.GetString("comboBox_if_cond1.Items19"),
            resources.GetString("comboBox_if_cond1.Items20"),
            resources.GetString("comboBox_if_cond1.Items21"),
            resources.GetString("comboBox_if_cond1.Items22"),
            resources.GetString("comboBox_if_cond1.Items23"),
            resources.GetString("comboBox_if_cond1.Items24"),
            resources.GetString("comboBox_if_cond1.Items25"),
            resources.GetString("comboBox_if_cond1.Items26"),
            resources.GetString("comboBox_if_cond1.Items27"),
            resources.GetString("comboBox_if_cond1.Items28"),
            resources.GetString("comboBox_if_cond1.Items29"),
            resources.GetString("comboBox_if_cond1.Items30"),
            resources.GetString("comboBox_if_cond1.Items31"),
            resources.GetString("comboBox_if_cond1.Items32"),
            resources.GetString("comboBox_if_cond1.Items33"),
            resources.GetString("comboBox_if_cond1.Items34"),
            resources.GetString("comboBox_if_cond1.Items35"),
            resources.GetString("comboBox_if_cond1.Items36"),
            resources.GetString("comboBox_if_cond1.Items37")});
            resources.ApplyResources(this.comboBox_if_cond1, "comboBox_if_cond1");
            this.comboBox_if_cond1.Name = "comboBox_if_cond1";
            this.comboBox_if_cond1.SelectedIndexChanged += new System.EventHandler(this.comboBox_if_cond1_TextUpdate);
            this.comboBox_if_cond1.TextUpdate += new System.EventHandler(this.comboBox_if_cond1_TextUpdate);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // comboBox_if_truelabel
            // 
            this.comboBox_if_truelabel.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_if_truelabel, "comboBox_if_truelabel");
            this.comboBox_if_truelabel.Name = "comboBox_if_truelabel";
            this.comboBox_if_truelabel.SelectedIndexChanged += new System.EventHandler(this.comboBox_if_truelabel_SelectedIndexChanged);
            this.comboBox_if_truelabel.TextUpdate += new System.EventHandler(this.comboBox_if_truelabel_SelectedIndexChanged);
            // 
            // comboBox_if_falselabel
            // 
            this.comboBox_if_falselabel.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_if_falselabel, "comboBox_if_falselabel");
            this.comboBox_if_falselabel.Name = "comboBox_if_falselabel";
            this.comboBox_if_falselabel.SelectedIndexChanged += new System.EventHandler(this.comboBox_if_falselabel_SelectedIndexChanged);
            this.comboBox_if_falselabel.TextUpdate += new System.EventHandler(this.comboBox_if_falselabel_SelectedIndexChanged);
            // 
            // FlowItemEditForm
            // 
            this.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.comboBox_Command);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FlowItemEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FlowItemEditForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label_Help;
        public System.Windows.Forms.ComboBox comboBox_Command;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox comboBox_Param1;
        public System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        public System.Windows.Forms.ComboBox comboBox_Param3;
        public System.Windows.Forms.ComboBox comboBox_Param2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ComboBox comboBox_if_cond2;
        private System.Windows.Forms.ComboBox comboBox_if_ope;
        private System.Windows.Forms.ComboBox comboBox_if_cond1;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox comboBox_if_truelabel;
        public System.Windows.Forms.ComboBox comboBox_if_falselabel;
    }
}
