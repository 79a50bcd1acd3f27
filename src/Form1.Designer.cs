namespace OblaRio
{
    public partial class Form1 : System.Windows.Forms.Form {
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            listView_CVlist = new System.Windows.Forms.ListView();
            columnHeader8 = new System.Windows.Forms.ColumnHeader();
            columnHeader9 = new System.Windows.Forms.ColumnHeader();
            columnHeader10 = new System.Windows.Forms.ColumnHeader();
            panel1 = new System.Windows.Forms.Panel();
            label11 = new System.Windows.Forms.Label();
            tabControl2 = new System.Windows.Forms.TabControl();
            tabPageMotor = new System.Windows.Forms.TabPage();
            buttonImportMotorCfg = new System.Windows.Forms.Button();
            buttonExportMotorCfg = new System.Windows.Forms.Button();
            cBox_PowerCut = new System.Windows.Forms.ComboBox();
            label37 = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            numericUpDown_BEMFMeasurementGap = new System.Windows.Forms.NumericUpDown();
            label47 = new System.Windows.Forms.Label();
            numericUpDown_IGain = new System.Windows.Forms.NumericUpDown();
            label24 = new System.Windows.Forms.Label();
            numericUpDown_PGain = new System.Windows.Forms.NumericUpDown();
            label23 = new System.Windows.Forms.Label();
            numericUpDown_BEMFGain = new System.Windows.Forms.NumericUpDown();
            label22 = new System.Windows.Forms.Label();
            numericUpDown_BEMFCutoff = new System.Windows.Forms.NumericUpDown();
            label21 = new System.Windows.Forms.Label();
            comboBox_PWMFreq = new System.Windows.Forms.ComboBox();
            label18 = new System.Windows.Forms.Label();
            numericUpDown_MaxVoltage = new System.Windows.Forms.NumericUpDown();
            numericUpDown_MidVoltage = new System.Windows.Forms.NumericUpDown();
            numericUpDown_StartVoltage = new System.Windows.Forms.NumericUpDown();
            label17 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            comboBox_MotorControlMode = new System.Windows.Forms.ComboBox();
            label10 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            tabPageDrive = new System.Windows.Forms.TabPage();
            label_cv_dec_sec = new System.Windows.Forms.Label();
            label_cv_acc_sec = new System.Windows.Forms.Label();
            numericUpDownDecTime = new System.Windows.Forms.NumericUpDown();
            numericUpDownAccTime = new System.Windows.Forms.NumericUpDown();
            label19 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            tabPageSound = new System.Windows.Forms.TabPage();
            label_val_tremble = new System.Windows.Forms.Label();
            label_val_bass = new System.Windows.Forms.Label();
            label40 = new System.Windows.Forms.Label();
            label39 = new System.Windows.Forms.Label();
            trackBar_ToneControl_Tremble = new System.Windows.Forms.TrackBar();
            trackBar_ToneControl_Bass = new System.Windows.Forms.TrackBar();
            numericUpDown_MasterVolume = new System.Windows.Forms.NumericUpDown();
            label8 = new System.Windows.Forms.Label();
            tabPageSpdCurve = new System.Windows.Forms.TabPage();
            label44 = new System.Windows.Forms.Label();
            comboBox_SpeedCurveEnable = new System.Windows.Forms.ComboBox();
            groupBox4 = new System.Windows.Forms.GroupBox();
            button_SpdCurveSave = new System.Windows.Forms.Button();
            numericUpDown_CurvePoint = new System.Windows.Forms.NumericUpDown();
            label_CurvePoint = new System.Windows.Forms.Label();
            pictureSpeedCurve = new System.Windows.Forms.PictureBox();
            button_SpdCurveLoad = new System.Windows.Forms.Button();
            tabPageAddr = new System.Windows.Forms.TabPage();
            groupBox6 = new System.Windows.Forms.GroupBox();
            checkBox_CV29_Analog = new System.Windows.Forms.CheckBox();
            checkBox_CV29_Rev = new System.Windows.Forms.CheckBox();
            checkBox_CV29_SpeedStep = new System.Windows.Forms.CheckBox();
            checkBox_CV29_RailCom = new System.Windows.Forms.CheckBox();
            checkBox_CV29_LongAddr = new System.Windows.Forms.CheckBox();
            groupBox5 = new System.Windows.Forms.GroupBox();
            label_CVAddrMode = new System.Windows.Forms.Label();
            numericUpDown_LocAddr = new System.Windows.Forms.NumericUpDown();
            tabPageAUX = new System.Windows.Forms.TabPage();
            comboBox_AUX_8 = new System.Windows.Forms.ComboBox();
            label35 = new System.Windows.Forms.Label();
            comboBox_AUX_7 = new System.Windows.Forms.ComboBox();
            label36 = new System.Windows.Forms.Label();
            comboBox_AUX_6 = new System.Windows.Forms.ComboBox();
            label33 = new System.Windows.Forms.Label();
            comboBox_AUX_5 = new System.Windows.Forms.ComboBox();
            label34 = new System.Windows.Forms.Label();
            comboBox_AUX_4 = new System.Windows.Forms.ComboBox();
            label31 = new System.Windows.Forms.Label();
            comboBox_AUX_3 = new System.Windows.Forms.ComboBox();
            label32 = new System.Windows.Forms.Label();
            comboBox_AUX_2 = new System.Windows.Forms.ComboBox();
            label30 = new System.Windows.Forms.Label();
            comboBox_AUX_1 = new System.Windows.Forms.ComboBox();
            label29 = new System.Windows.Forms.Label();
            comboBox_AUX_Tail = new System.Windows.Forms.ComboBox();
            label28 = new System.Windows.Forms.Label();
            comboBox_AUX_Head = new System.Windows.Forms.ComboBox();
            label27 = new System.Windows.Forms.Label();
            tabPage1 = new System.Windows.Forms.TabPage();
            groupBox12 = new System.Windows.Forms.GroupBox();
            label12 = new System.Windows.Forms.Label();
            label_SteamHigh = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            label__SteamLow = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            numericUpDown_SteamHigh = new System.Windows.Forms.NumericUpDown();
            numericUpDown_SteamLow = new System.Windows.Forms.NumericUpDown();
            tabPagePulseAssist = new System.Windows.Forms.TabPage();
            groupBox13 = new System.Windows.Forms.GroupBox();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            label13 = new System.Windows.Forms.Label();
            label_pulseassist_outputduty = new System.Windows.Forms.Label();
            numericUpDown_KickAdjust = new System.Windows.Forms.NumericUpDown();
            label38 = new System.Windows.Forms.Label();
            numericUpDown_KickStartCnt = new System.Windows.Forms.NumericUpDown();
            label26 = new System.Windows.Forms.Label();
            numericUpDown_KickStartVolt = new System.Windows.Forms.NumericUpDown();
            label25 = new System.Windows.Forms.Label();
            serialPort1 = new System.IO.Ports.SerialPort(components);
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            toolStripStatusLabel_DecoderPrograOK = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStatusLabel_FileSizeSum = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel_Msg = new System.Windows.Forms.ToolStripStatusLabel();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            fileFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            newProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            openProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saveProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            overwriteProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            recentFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            uF2ファイルを出力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            smileSoundデコーダにサウンドを書き込むToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            closeCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            addSoundFlowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            importFromSsdxFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolsTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            settingsSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem24 = new System.Windows.Forms.ToolStripSeparator();
            cVProgrammingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            cVListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            importFromFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exportToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem28 = new System.Windows.Forms.ToolStripSeparator();
            motorConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exportMotorSpecificParameterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            importMotorSpecificParameterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            helpHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            informationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            licenseKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            listViewFileTree = new System.Windows.Forms.ListView();
            columnFileName = new System.Windows.Forms.ColumnHeader();
            columnSize = new System.Windows.Forms.ColumnHeader();
            columnLen = new System.Windows.Forms.ColumnHeader();
            columnInfo = new System.Windows.Forms.ColumnHeader();
            columnVol = new System.Windows.Forms.ColumnHeader();
            contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(components);
            toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            replaceToOtherSoundToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            volumeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem27 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem30 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem34 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            tabControl1 = new System.Windows.Forms.TabControl();
            tabInfor = new System.Windows.Forms.TabPage();
            groupBox3 = new System.Windows.Forms.GroupBox();
            button_setToday = new System.Windows.Forms.Button();
            textBox_DataDescription = new System.Windows.Forms.TextBox();
            textBox_DataVer = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            textBox_DataTitle = new System.Windows.Forms.TextBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            label_UsageRate = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label_FileNums = new System.Windows.Forms.Label();
            label_SoundDataSize = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            tabFlow = new System.Windows.Forms.TabPage();
            listView_SoundFlow = new System.Windows.Forms.ListView();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            columnHeader2 = new System.Windows.Forms.ColumnHeader();
            columnHeader3 = new System.Windows.Forms.ColumnHeader();
            columnHeader4 = new System.Windows.Forms.ColumnHeader();
            columnHeader5 = new System.Windows.Forms.ColumnHeader();
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
            toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            cutFlowItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            copyFlowItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            pasteFlowItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            selectAllFlowItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            moveItemUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            moveItemDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            buttonAddFlowItem = new System.Windows.Forms.ToolStripButton();
            buttonCutSoundFlow = new System.Windows.Forms.ToolStripButton();
            buttonCopyFlowItem = new System.Windows.Forms.ToolStripButton();
            buttonPasteFlowItem = new System.Windows.Forms.ToolStripButton();
            buttonDeleteFlowItem = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            buttonUpItem = new System.Windows.Forms.ToolStripButton();
            buttonDownItem = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            Button_TestRun = new System.Windows.Forms.ToolStripButton();
            buttonDiagnosisFlowItem = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            LabelEditingSoundFlow = new System.Windows.Forms.ToolStripLabel();
            toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            toolStripLabel_FlowErrorCount = new System.Windows.Forms.ToolStripLabel();
            tabEdit = new System.Windows.Forms.TabPage();
            tabPageDEBUG = new System.Windows.Forms.TabPage();
            groupBox11 = new System.Windows.Forms.GroupBox();
            radioButton_dirRev_DCCEMU = new System.Windows.Forms.RadioButton();
            radioButton_dirFwd_DCCEMU = new System.Windows.Forms.RadioButton();
            checkedListBox_fnc_DCCEMU = new System.Windows.Forms.CheckedListBox();
            trackBar_spd_DCCEMU = new System.Windows.Forms.TrackBar();
            button_stop_DCCEMU = new System.Windows.Forms.Button();
            label41 = new System.Windows.Forms.Label();
            label42 = new System.Windows.Forms.Label();
            label43 = new System.Windows.Forms.Label();
            listBox1 = new System.Windows.Forms.ListBox();
            groupBox7 = new System.Windows.Forms.GroupBox();
            button2 = new System.Windows.Forms.Button();
            tabPage5 = new System.Windows.Forms.TabPage();
            groupBox14 = new System.Windows.Forms.GroupBox();
            label_DecoderType = new System.Windows.Forms.Label();
            label46 = new System.Windows.Forms.Label();
            label45 = new System.Windows.Forms.Label();
            label_DecoderVer = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            label_DecoderSoundInfo = new System.Windows.Forms.Label();
            groupBox10 = new System.Windows.Forms.GroupBox();
            buttonOpenAsDrive = new System.Windows.Forms.Button();
            groupBox9 = new System.Windows.Forms.GroupBox();
            cBox_SerialPortName = new System.Windows.Forms.ComboBox();
            groupBox8 = new System.Windows.Forms.GroupBox();
            pictureBoxDecoder = new System.Windows.Forms.PictureBox();
            buttonDownloadFirmware = new System.Windows.Forms.Button();
            cBox_SelectedDecoder = new System.Windows.Forms.ComboBox();
            listBox_Firmwares = new System.Windows.Forms.ListBox();
            tabPage2 = new System.Windows.Forms.TabPage();
            listBoxConsole = new System.Windows.Forms.ListBox();
            toolStrip2 = new System.Windows.Forms.ToolStrip();
            ButtonConsoleClear = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton_Debug = new System.Windows.Forms.ToolStripButton();
            splitterFiles = new System.Windows.Forms.Splitter();
            timerDriveSearch = new System.Windows.Forms.Timer(components);
            toolStrip3 = new System.Windows.Forms.ToolStrip();
            toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            imageList1 = new System.Windows.Forms.ImageList(components);
            panel2 = new System.Windows.Forms.Panel();
            splitter3 = new System.Windows.Forms.Splitter();
            listViewFlowTree = new System.Windows.Forms.ListView();
            columnHeader11 = new System.Windows.Forms.ColumnHeader();
            columnHeader12 = new System.Windows.Forms.ColumnHeader();
            contextMenuSoundFlowView = new System.Windows.Forms.ContextMenuStrip(components);
            toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem_DeleteFlow = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem39 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItemSoundFlowExport = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem25 = new System.Windows.Forms.ToolStripSeparator();
            newSoundFlowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            panel1.SuspendLayout();
            tabControl2.SuspendLayout();
            tabPageMotor.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_BEMFMeasurementGap).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_IGain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_PGain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_BEMFGain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_BEMFCutoff).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_MaxVoltage).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_MidVoltage).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_StartVoltage).BeginInit();
            tabPageDrive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownDecTime).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownAccTime).BeginInit();
            tabPageSound.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)trackBar_ToneControl_Tremble).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBar_ToneControl_Bass).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_MasterVolume).BeginInit();
            tabPageSpdCurve.SuspendLayout();
            groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_CurvePoint).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureSpeedCurve).BeginInit();
            tabPageAddr.SuspendLayout();
            groupBox6.SuspendLayout();
            groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_LocAddr).BeginInit();
            tabPageAUX.SuspendLayout();
            tabPage1.SuspendLayout();
            groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_SteamHigh).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_SteamLow).BeginInit();
            tabPagePulseAssist.SuspendLayout();
            groupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_KickAdjust).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_KickStartCnt).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_KickStartVolt).BeginInit();
            statusStrip1.SuspendLayout();
            menuStrip1.SuspendLayout();
            contextMenuStrip2.SuspendLayout();
            tabControl1.SuspendLayout();
            tabInfor.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox2.SuspendLayout();
            tabFlow.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            toolStrip1.SuspendLayout();
            tabEdit.SuspendLayout();
            tabPageDEBUG.SuspendLayout();
            groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)trackBar_spd_DCCEMU).BeginInit();
            groupBox7.SuspendLayout();
            tabPage5.SuspendLayout();
            groupBox14.SuspendLayout();
            groupBox10.SuspendLayout();
            groupBox9.SuspendLayout();
            groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxDecoder).BeginInit();
            tabPage2.SuspendLayout();
            toolStrip2.SuspendLayout();
            toolStrip3.SuspendLayout();
            panel2.SuspendLayout();
            contextMenuSoundFlowView.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(splitContainer1, "splitContainer1");
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(listView_CVlist);
            splitContainer1.Panel1.Controls.Add(panel1);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(tabControl2);
            // 
            // listView_CVlist
            // 
            listView_CVlist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader8, columnHeader9, columnHeader10 });
            resources.ApplyResources(listView_CVlist, "listView_CVlist");
            listView_CVlist.FullRowSelect = true;
            listView_CVlist.GridLines = true;
            listView_CVlist.HideSelection = false;
            listView_CVlist.MultiSelect = false;
            listView_CVlist.Name = "listView_CVlist";
            listView_CVlist.UseCompatibleStateImageBehavior = false;
            listView_CVlist.View = System.Windows.Forms.View.Details;
            listView_CVlist.DoubleClick += listView_CVlist_DoubleClick;
            // 
            // columnHeader8
            // 
            resources.ApplyResources(columnHeader8, "columnHeader8");
            // 
            // columnHeader9
            // 
            resources.ApplyResources(columnHeader9, "columnHeader9");
            // 
            // columnHeader10
            // 
            resources.ApplyResources(columnHeader10, "columnHeader10");
            // 
            // panel1
            // 
            panel1.Controls.Add(label11);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            // 
            // label11
            // 
            resources.ApplyResources(label11, "label11");
            label11.Name = "label11";
            // 
            // tabControl2
            // 
            tabControl2.Controls.Add(tabPageMotor);
            tabControl2.Controls.Add(tabPageDrive);
            tabControl2.Controls.Add(tabPageSound);
            tabControl2.Controls.Add(tabPageSpdCurve);
            tabControl2.Controls.Add(tabPageAddr);
            tabControl2.Controls.Add(tabPageAUX);
            tabControl2.Controls.Add(tabPage1);
            tabControl2.Controls.Add(tabPagePulseAssist);
            resources.ApplyResources(tabControl2, "tabControl2");
            tabControl2.Name = "tabControl2";
            tabControl2.SelectedIndex = 0;
            // 
            // tabPageMotor
            // 
            tabPageMotor.Controls.Add(buttonImportMotorCfg);
            tabPageMotor.Controls.Add(buttonExportMotorCfg);
            tabPageMotor.Controls.Add(cBox_PowerCut);
            tabPageMotor.Controls.Add(label37);
            tabPageMotor.Controls.Add(groupBox1);
            tabPageMotor.Controls.Add(comboBox_PWMFreq);
            tabPageMotor.Controls.Add(label18);
            tabPageMotor.Controls.Add(numericUpDown_MaxVoltage);
            tabPageMotor.Controls.Add(numericUpDown_MidVoltage);
            tabPageMotor.Controls.Add(numericUpDown_StartVoltage);
            tabPageMotor.Controls.Add(label17);
            tabPageMotor.Controls.Add(label1);
            tabPageMotor.Controls.Add(comboBox_MotorControlMode);
            tabPageMotor.Controls.Add(label10);
            tabPageMotor.Controls.Add(label9);
            resources.ApplyResources(tabPageMotor, "tabPageMotor");
            tabPageMotor.Name = "tabPageMotor";
            tabPageMotor.UseVisualStyleBackColor = true;
            // 
            // buttonImportMotorCfg
            // 
            resources.ApplyResources(buttonImportMotorCfg, "buttonImportMotorCfg");
            buttonImportMotorCfg.Name = "buttonImportMotorCfg";
            buttonImportMotorCfg.UseVisualStyleBackColor = true;
            buttonImportMotorCfg.Click += buttonImportMotorCfg_Click;
            // 
            // buttonExportMotorCfg
            // 
            resources.ApplyResources(buttonExportMotorCfg, "buttonExportMotorCfg");
            buttonExportMotorCfg.Name = "buttonExportMotorCfg";
            buttonExportMotorCfg.UseVisualStyleBackColor = true;
            buttonExportMotorCfg.Click += buttonExportMotorCfg_Click;
            // 
            // cBox_PowerCut
            // 
            cBox_PowerCut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cBox_PowerCut.FormattingEnabled = true;
            cBox_PowerCut.Items.AddRange(new object[] { resources.GetString("cBox_PowerCut.Items"), resources.GetString("cBox_PowerCut.Items1") });
            resources.ApplyResources(cBox_PowerCut, "cBox_PowerCut");
            cBox_PowerCut.Name = "cBox_PowerCut";
            cBox_PowerCut.SelectedIndexChanged += cBox_PowerCut_SelectedIndexChanged;
            // 
            // label37
            // 
            resources.ApplyResources(label37, "label37");
            label37.Name = "label37";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(numericUpDown_BEMFMeasurementGap);
            groupBox1.Controls.Add(label47);
            groupBox1.Controls.Add(numericUpDown_IGain);
            groupBox1.Controls.Add(label24);
            groupBox1.Controls.Add(numericUpDown_PGain);
            groupBox1.Controls.Add(label23);
            groupBox1.Controls.Add(numericUpDown_BEMFGain);
            groupBox1.Controls.Add(label22);
            groupBox1.Controls.Add(numericUpDown_BEMFCutoff);
            groupBox1.Controls.Add(label21);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // numericUpDown_BEMFMeasurementGap
            // 
            resources.ApplyResources(numericUpDown_BEMFMeasurementGap, "numericUpDown_BEMFMeasurementGap");
            numericUpDown_BEMFMeasurementGap.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            numericUpDown_BEMFMeasurementGap.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            numericUpDown_BEMFMeasurementGap.Name = "numericUpDown_BEMFMeasurementGap";
            numericUpDown_BEMFMeasurementGap.Value = new decimal(new int[] { 3, 0, 0, 0 });
            numericUpDown_BEMFMeasurementGap.ValueChanged += numericUpDown_BEMFMeasurementGap_ValueChanged;
            // 
            // label47
            // 
            resources.ApplyResources(label47, "label47");
            label47.Name = "label47";
            // 
            // numericUpDown_IGain
            // 
            resources.ApplyResources(numericUpDown_IGain, "numericUpDown_IGain");
            numericUpDown_IGain.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            numericUpDown_IGain.Name = "numericUpDown_IGain";
            numericUpDown_IGain.ValueChanged += numericUpDown_IGain_ValueChanged;
            // 
            // label24
            // 
            resources.ApplyResources(label24, "label24");
            label24.Name = "label24";
            // 
            // numericUpDown_PGain
            // 
            resources.ApplyResources(numericUpDown_PGain, "numericUpDown_PGain");
            numericUpDown_PGain.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            numericUpDown_PGain.Name = "numericUpDown_PGain";
            numericUpDown_PGain.ValueChanged += numericUpDown_PGain_ValueChanged;
            // 
            // label23
            // 
            resources.ApplyResources(label23, "label23");
            label23.Name = "label23";
            // 
            // numericUpDown_BEMFGain
            // 
            resources.ApplyResources(numericUpDown_BEMFGain, "numericUpDown_BEMFGain");
            numericUpDown_BEMFGain.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            numericUpDown_BEMFGain.Name = "numericUpDown_BEMFGain";
            numericUpDown_BEMFGain.ValueChanged += numericUpDown_BEMFGain_ValueChanged;
            // 
            // label22
            // 
            resources.ApplyResources(label22, "label22");
            label22.Name = "label22";
            // 
            // numericUpDown_BEMFCutoff
            // 
            resources.ApplyResources(numericUpDown_BEMFCutoff, "numericUpDown_BEMFCutoff");
            numericUpDown_BEMFCutoff.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            numericUpDown_BEMFCutoff.Name = "numericUpDown_BEMFCutoff";
            numericUpDown_BEMFCutoff.ValueChanged += numericUpDown_BEMFCutoff_ValueChanged;
            // 
            // label21
            // 
            resources.ApplyResources(label21, "label21");
            label21.Name = "label21";
            // 
            // comboBox_PWMFreq
            // 
            comboBox_PWMFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_PWMFreq.FormattingEnabled = true;
            comboBox_PWMFreq.Items.AddRange(new object[] { resources.GetString("comboBox_PWMFreq.Items"), resources.GetString("comboBox_PWMFreq.Items1"), resources.GetString("comboBox_PWMFreq.Items2"), resources.GetString("comboBox_PWMFreq.Items3"), resources.GetString("comboBox_PWMFreq.Items4"), resources.GetString("comboBox_PWMFreq.Items5"), resources.GetString("comboBox_PWMFreq.Items6"), resources.GetString("comboBox_PWMFreq.Items7"), resources.GetString("comboBox_PWMFreq.Items8"), resources.GetString("comboBox_PWMFreq.Items9"), resources.GetString("comboBox_PWMFreq.Items10"), resources.GetString("comboBox_PWMFreq.Items11"), resources.GetString("comboBox_PWMFreq.Items12") });
            resources.ApplyResources(comboBox_PWMFreq, "comboBox_PWMFreq");
            comboBox_PWMFreq.Name = "comboBox_PWMFreq";
            comboBox_PWMFreq.SelectedIndexChanged += comboBox_PWMFreq_SelectedIndexChanged;
            // 
            // label18
            // 
            resources.ApplyResources(label18, "label18");
            label18.Name = "label18";
            // 
            // numericUpDown_MaxVoltage
            // 
            resources.ApplyResources(numericUpDown_MaxVoltage, "numericUpDown_MaxVoltage");
            numericUpDown_MaxVoltage.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            numericUpDown_MaxVoltage.Name = "numericUpDown_MaxVoltage";
            numericUpDown_MaxVoltage.ValueChanged += numericUpDown_MaxVoltage_ValueChanged;
            // 
            // numericUpDown_MidVoltage
            // 
            resources.ApplyResources(numericUpDown_MidVoltage, "numericUpDown_MidVoltage");
            numericUpDown_MidVoltage.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            numericUpDown_MidVoltage.Name = "numericUpDown_MidVoltage";
            numericUpDown_MidVoltage.ValueChanged += numericUpDown_MidVoltage_ValueChanged;
            // 
            // numericUpDown_StartVoltage
            // 
            resources.ApplyResources(numericUpDown_StartVoltage, "numericUpDown_StartVoltage");
            numericUpDown_StartVoltage.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            numericUpDown_StartVoltage.Name = "numericUpDown_StartVoltage";
            numericUpDown_StartVoltage.ValueChanged += numericUpDown_StartVoltage_ValueChanged;
            // 
            // label17
            // 
            resources.ApplyResources(label17, "label17");
            label17.Name = "label17";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // comboBox_MotorControlMode
            // 
            comboBox_MotorControlMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(comboBox_MotorControlMode, "comboBox_MotorControlMode");
            comboBox_MotorControlMode.FormattingEnabled = true;
            comboBox_MotorControlMode.Items.AddRange(new object[] { resources.GetString("comboBox_MotorControlMode.Items"), resources.GetString("comboBox_MotorControlMode.Items1") });
            comboBox_MotorControlMode.Name = "comboBox_MotorControlMode";
            // 
            // label10
            // 
            resources.ApplyResources(label10, "label10");
            label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            // 
            // tabPageDrive
            // 
            tabPageDrive.Controls.Add(label_cv_dec_sec);
            tabPageDrive.Controls.Add(label_cv_acc_sec);
            tabPageDrive.Controls.Add(numericUpDownDecTime);
            tabPageDrive.Controls.Add(numericUpDownAccTime);
            tabPageDrive.Controls.Add(label19);
            tabPageDrive.Controls.Add(label20);
            resources.ApplyResources(tabPageDrive, "tabPageDrive");
            tabPageDrive.Name = "tabPageDrive";
            tabPageDrive.UseVisualStyleBackColor = true;
            // 
            // label_cv_dec_sec
            // 
            resources.ApplyResources(label_cv_dec_sec, "label_cv_dec_sec");
            label_cv_dec_sec.Name = "label_cv_dec_sec";
            // 
            // label_cv_acc_sec
            // 
            resources.ApplyResources(label_cv_acc_sec, "label_cv_acc_sec");
            label_cv_acc_sec.Name = "label_cv_acc_sec";
            // 
            // numericUpDownDecTime
            // 
            resources.ApplyResources(numericUpDownDecTime, "numericUpDownDecTime");
            numericUpDownDecTime.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            numericUpDownDecTime.Name = "numericUpDownDecTime";
            numericUpDownDecTime.ValueChanged += numericUpDownDecTime_ValueChanged;
            // 
            // numericUpDownAccTime
            // 
            resources.ApplyResources(numericUpDownAccTime, "numericUpDownAccTime");
            numericUpDownAccTime.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            numericUpDownAccTime.Name = "numericUpDownAccTime";
            numericUpDownAccTime.ValueChanged += numericUpDownAccTime_ValueChanged;
            // 
            // label19
            // 
            resources.ApplyResources(label19, "label19");
            label19.Name = "label19";
            // 
            // label20
            // 
            resources.ApplyResources(label20, "label20");
            label20.Name = "label20";
            // 
            // tabPageSound
            // 
            tabPageSound.Controls.Add(label_val_tremble);
            tabPageSound.Controls.Add(label_val_bass);
            tabPageSound.Controls.Add(label40);
            tabPageSound.Controls.Add(label39);
            tabPageSound.Controls.Add(trackBar_ToneControl_Tremble);
            tabPageSound.Controls.Add(trackBar_ToneControl_Bass);
            tabPageSound.Controls.Add(numericUpDown_MasterVolume);
            tabPageSound.Controls.Add(label8);
            resources.ApplyResources(tabPageSound, "tabPageSound");
            tabPageSound.Name = "tabPageSound";
            tabPageSound.UseVisualStyleBackColor = true;
            // 
            // label_val_tremble
            // 
            resources.ApplyResources(label_val_tremble, "label_val_tremble");
            label_val_tremble.Name = "label_val_tremble";
            // 
            // label_val_bass
            // 
            resources.ApplyResources(label_val_bass, "label_val_bass");
            label_val_bass.Name = "label_val_bass";
            // 
            // label40
            // 
            resources.ApplyResources(label40, "label40");
            label40.Name = "label40";
            // 
            // label39
            // 
            resources.ApplyResources(label39, "label39");
            label39.Name = "label39";
            // 
            // trackBar_ToneControl_Tremble
            // 
            resources.ApplyResources(trackBar_ToneControl_Tremble, "trackBar_ToneControl_Tremble");
            trackBar_ToneControl_Tremble.LargeChange = 2;
            trackBar_ToneControl_Tremble.Maximum = 32;
            trackBar_ToneControl_Tremble.Minimum = 1;
            trackBar_ToneControl_Tremble.Name = "trackBar_ToneControl_Tremble";
            trackBar_ToneControl_Tremble.Value = 16;
            trackBar_ToneControl_Tremble.ValueChanged += trackBar_ToneControl_Tremble_ValueChanged;
            // 
            // trackBar_ToneControl_Bass
            // 
            trackBar_ToneControl_Bass.LargeChange = 2;
            resources.ApplyResources(trackBar_ToneControl_Bass, "trackBar_ToneControl_Bass");
            trackBar_ToneControl_Bass.Maximum = 32;
            trackBar_ToneControl_Bass.Minimum = 1;
            trackBar_ToneControl_Bass.Name = "trackBar_ToneControl_Bass";
            trackBar_ToneControl_Bass.Value = 16;
            trackBar_ToneControl_Bass.ValueChanged += trackBar_ToneControl_Bass_ValueChanged;
            // 
            // numericUpDown_MasterVolume
            // 
            resources.ApplyResources(numericUpDown_MasterVolume, "numericUpDown_MasterVolume");
            numericUpDown_MasterVolume.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            numericUpDown_MasterVolume.Name = "numericUpDown_MasterVolume";
            numericUpDown_MasterVolume.ValueChanged += numericUpDown_MasterVolume_ValueChanged;
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            // 
            // tabPageSpdCurve
            // 
            tabPageSpdCurve.Controls.Add(label44);
            tabPageSpdCurve.Controls.Add(comboBox_SpeedCurveEnable);
            tabPageSpdCurve.Controls.Add(groupBox4);
            resources.ApplyResources(tabPageSpdCurve, "tabPageSpdCurve");
            tabPageSpdCurve.Name = "tabPageSpdCurve";
            tabPageSpdCurve.UseVisualStyleBackColor = true;
            // 
            // label44
            // 
            resources.ApplyResources(label44, "label44");
            label44.Name = "label44";
            // 
            // comboBox_SpeedCurveEnable
            // 
            comboBox_SpeedCurveEnable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_SpeedCurveEnable.FormattingEnabled = true;
            comboBox_SpeedCurveEnable.Items.AddRange(new object[] { resources.GetString("comboBox_SpeedCurveEnable.Items"), resources.GetString("comboBox_SpeedCurveEnable.Items1") });
            resources.ApplyResources(comboBox_SpeedCurveEnable, "comboBox_SpeedCurveEnable");
            comboBox_SpeedCurveEnable.Name = "comboBox_SpeedCurveEnable";
            comboBox_SpeedCurveEnable.SelectedIndexChanged += checkBox_CV29_LongAddr_CheckedChanged;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(button_SpdCurveSave);
            groupBox4.Controls.Add(numericUpDown_CurvePoint);
            groupBox4.Controls.Add(label_CurvePoint);
            groupBox4.Controls.Add(pictureSpeedCurve);
            groupBox4.Controls.Add(button_SpdCurveLoad);
            resources.ApplyResources(groupBox4, "groupBox4");
            groupBox4.Name = "groupBox4";
            groupBox4.TabStop = false;
            // 
            // button_SpdCurveSave
            // 
            resources.ApplyResources(button_SpdCurveSave, "button_SpdCurveSave");
            button_SpdCurveSave.Name = "button_SpdCurveSave";
            button_SpdCurveSave.UseVisualStyleBackColor = true;
            button_SpdCurveSave.Click += button3_Click;
            // 
            // numericUpDown_CurvePoint
            // 
            resources.ApplyResources(numericUpDown_CurvePoint, "numericUpDown_CurvePoint");
            numericUpDown_CurvePoint.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            numericUpDown_CurvePoint.Name = "numericUpDown_CurvePoint";
            numericUpDown_CurvePoint.ValueChanged += numericUpDown_CurvePoint_ValueChanged;
            // 
            // label_CurvePoint
            // 
            resources.ApplyResources(label_CurvePoint, "label_CurvePoint");
            label_CurvePoint.Name = "label_CurvePoint";
            // 
            // pictureSpeedCurve
            // 
            resources.ApplyResources(pictureSpeedCurve, "pictureSpeedCurve");
            pictureSpeedCurve.Name = "pictureSpeedCurve";
            pictureSpeedCurve.TabStop = false;
            pictureSpeedCurve.MouseClick += pictureSpeedCurve_MouseClick;
            // 
            // button_SpdCurveLoad
            // 
            resources.ApplyResources(button_SpdCurveLoad, "button_SpdCurveLoad");
            button_SpdCurveLoad.Name = "button_SpdCurveLoad";
            button_SpdCurveLoad.UseVisualStyleBackColor = true;
            button_SpdCurveLoad.Click += button_SpdCurveLoad_Click;
            // 
            // tabPageAddr
            // 
            tabPageAddr.Controls.Add(groupBox6);
            tabPageAddr.Controls.Add(groupBox5);
            resources.ApplyResources(tabPageAddr, "tabPageAddr");
            tabPageAddr.Name = "tabPageAddr";
            tabPageAddr.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(checkBox_CV29_Analog);
            groupBox6.Controls.Add(checkBox_CV29_Rev);
            groupBox6.Controls.Add(checkBox_CV29_SpeedStep);
            groupBox6.Controls.Add(checkBox_CV29_RailCom);
            groupBox6.Controls.Add(checkBox_CV29_LongAddr);
            resources.ApplyResources(groupBox6, "groupBox6");
            groupBox6.Name = "groupBox6";
            groupBox6.TabStop = false;
            // 
            // checkBox_CV29_Analog
            // 
            resources.ApplyResources(checkBox_CV29_Analog, "checkBox_CV29_Analog");
            checkBox_CV29_Analog.Name = "checkBox_CV29_Analog";
            checkBox_CV29_Analog.UseVisualStyleBackColor = true;
            checkBox_CV29_Analog.CheckedChanged += checkBox_CV29_LongAddr_CheckedChanged;
            // 
            // checkBox_CV29_Rev
            // 
            resources.ApplyResources(checkBox_CV29_Rev, "checkBox_CV29_Rev");
            checkBox_CV29_Rev.Name = "checkBox_CV29_Rev";
            checkBox_CV29_Rev.UseVisualStyleBackColor = true;
            checkBox_CV29_Rev.CheckedChanged += checkBox_CV29_LongAddr_CheckedChanged;
            // 
            // checkBox_CV29_SpeedStep
            // 
            resources.ApplyResources(checkBox_CV29_SpeedStep, "checkBox_CV29_SpeedStep");
            checkBox_CV29_SpeedStep.Name = "checkBox_CV29_SpeedStep";
            checkBox_CV29_SpeedStep.UseVisualStyleBackColor = true;
            checkBox_CV29_SpeedStep.CheckedChanged += checkBox_CV29_LongAddr_CheckedChanged;
            // 
            // checkBox_CV29_RailCom
            // 
            resources.ApplyResources(checkBox_CV29_RailCom, "checkBox_CV29_RailCom");
            checkBox_CV29_RailCom.Name = "checkBox_CV29_RailCom";
            checkBox_CV29_RailCom.UseVisualStyleBackColor = true;
            checkBox_CV29_RailCom.CheckedChanged += checkBox_CV29_LongAddr_CheckedChanged;
            // 
            // checkBox_CV29_LongAddr
            // 
            resources.ApplyResources(checkBox_CV29_LongAddr, "checkBox_CV29_LongAddr");
            checkBox_CV29_LongAddr.Name = "checkBox_CV29_LongAddr";
            checkBox_CV29_LongAddr.UseVisualStyleBackColor = true;
            checkBox_CV29_LongAddr.CheckedChanged += checkBox_CV29_LongAddr_CheckedChanged;
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(label_CVAddrMode);
            groupBox5.Controls.Add(numericUpDown_LocAddr);
            resources.ApplyResources(groupBox5, "groupBox5");
            groupBox5.Name = "groupBox5";
            groupBox5.TabStop = false;
            // 
            // label_CVAddrMode
            // 
            resources.ApplyResources(label_CVAddrMode, "label_CVAddrMode");
            label_CVAddrMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label_CVAddrMode.Name = "label_CVAddrMode";
            // 
            // numericUpDown_LocAddr
            // 
            resources.ApplyResources(numericUpDown_LocAddr, "numericUpDown_LocAddr");
            numericUpDown_LocAddr.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            numericUpDown_LocAddr.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown_LocAddr.Name = "numericUpDown_LocAddr";
            numericUpDown_LocAddr.Value = new decimal(new int[] { 3, 0, 0, 0 });
            numericUpDown_LocAddr.ValueChanged += numericUpDown_LocAddr_ValueChanged;
            // 
            // tabPageAUX
            // 
            tabPageAUX.Controls.Add(comboBox_AUX_8);
            tabPageAUX.Controls.Add(label35);
            tabPageAUX.Controls.Add(comboBox_AUX_7);
            tabPageAUX.Controls.Add(label36);
            tabPageAUX.Controls.Add(comboBox_AUX_6);
            tabPageAUX.Controls.Add(label33);
            tabPageAUX.Controls.Add(comboBox_AUX_5);
            tabPageAUX.Controls.Add(label34);
            tabPageAUX.Controls.Add(comboBox_AUX_4);
            tabPageAUX.Controls.Add(label31);
            tabPageAUX.Controls.Add(comboBox_AUX_3);
            tabPageAUX.Controls.Add(label32);
            tabPageAUX.Controls.Add(comboBox_AUX_2);
            tabPageAUX.Controls.Add(label30);
            tabPageAUX.Controls.Add(comboBox_AUX_1);
            tabPageAUX.Controls.Add(label29);
            tabPageAUX.Controls.Add(comboBox_AUX_Tail);
            tabPageAUX.Controls.Add(label28);
            tabPageAUX.Controls.Add(comboBox_AUX_Head);
            tabPageAUX.Controls.Add(label27);
            resources.ApplyResources(tabPageAUX, "tabPageAUX");
            tabPageAUX.Name = "tabPageAUX";
            tabPageAUX.UseVisualStyleBackColor = true;
            // 
            // comboBox_AUX_8
            // 
            comboBox_AUX_8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_AUX_8.FormattingEnabled = true;
            comboBox_AUX_8.Items.AddRange(new object[] { resources.GetString("comboBox_AUX_8.Items"), resources.GetString("comboBox_AUX_8.Items1"), resources.GetString("comboBox_AUX_8.Items2"), resources.GetString("comboBox_AUX_8.Items3"), resources.GetString("comboBox_AUX_8.Items4"), resources.GetString("comboBox_AUX_8.Items5"), resources.GetString("comboBox_AUX_8.Items6"), resources.GetString("comboBox_AUX_8.Items7"), resources.GetString("comboBox_AUX_8.Items8"), resources.GetString("comboBox_AUX_8.Items9"), resources.GetString("comboBox_AUX_8.Items10"), resources.GetString("comboBox_AUX_8.Items11"), resources.GetString("comboBox_AUX_8.Items12"), resources.GetString("comboBox_AUX_8.Items13") });
            resources.ApplyResources(comboBox_AUX_8, "comboBox_AUX_8");
            comboBox_AUX_8.Name = "comboBox_AUX_8";
            comboBox_AUX_8.Tag = "8";
            comboBox_AUX_8.SelectedIndexChanged += comboBox_AUX_1_SelectedIndexChanged;
            // 
            // label35
            // 
            resources.ApplyResources(label35, "label35");
            label35.Name = "label35";
            // 
            // comboBox_AUX_7
            // 
            comboBox_AUX_7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_AUX_7.FormattingEnabled = true;
            comboBox_AUX_7.Items.AddRange(new object[] { resources.GetString("comboBox_AUX_7.Items"), resources.GetString("comboBox_AUX_7.Items1"), resources.GetString("comboBox_AUX_7.Items2"), resources.GetString("comboBox_AUX_7.Items3"), resources.GetString("comboBox_AUX_7.Items4"), resources.GetString("comboBox_AUX_7.Items5"), resources.GetString("comboBox_AUX_7.Items6"), resources.GetString("comboBox_AUX_7.Items7"), resources.GetString("comboBox_AUX_7.Items8"), resources.GetString("comboBox_AUX_7.Items9"), resources.GetString("comboBox_AUX_7.Items10"), resources.GetString("comboBox_AUX_7.Items11"), resources.GetString("comboBox_AUX_7.Items12"), resources.GetString("comboBox_AUX_7.Items13") });
            resources.ApplyResources(comboBox_AUX_7, "comboBox_AUX_7");
            comboBox_AUX_7.Name = "comboBox_AUX_7";
            comboBox_AUX_7.Tag = "7";
            comboBox_AUX_7.SelectedIndexChanged += comboBox_AUX_1_SelectedIndexChanged;
            // 
            // label36
            // 
            resources.ApplyResources(label36, "label36");
            label36.Name = "label36";
            // 
            // comboBox_AUX_6
            // 
            comboBox_AUX_6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_AUX_6.FormattingEnabled = true;
            comboBox_AUX_6.Items.AddRange(new object[] { resources.GetString("comboBox_AUX_6.Items"), resources.GetString("comboBox_AUX_6.Items1"), resources.GetString("comboBox_AUX_6.Items2"), resources.GetString("comboBox_AUX_6.Items3"), resources.GetString("comboBox_AUX_6.Items4"), resources.GetString("comboBox_AUX_6.Items5"), resources.GetString("comboBox_AUX_6.Items6"), resources.GetString("comboBox_AUX_6.Items7"), resources.GetString("comboBox_AUX_6.Items8"), resources.GetString("comboBox_AUX_6.Items9"), resources.GetString("comboBox_AUX_6.Items10"), resources.GetString("comboBox_AUX_6.Items11"), resources.GetString("comboBox_AUX_6.Items12"), resources.GetString("comboBox_AUX_6.Items13") });
            resources.ApplyResources(comboBox_AUX_6, "comboBox_AUX_6");
            comboBox_AUX_6.Name = "comboBox_AUX_6";
            comboBox_AUX_6.Tag = "6";
            comboBox_AUX_6.SelectedIndexChanged += comboBox_AUX_1_SelectedIndexChanged;
            // 
            // label33
            // 
            resources.ApplyResources(label33, "label33");
            label33.Name = "label33";
            // 
            // comboBox_AUX_5
            // 
            comboBox_AUX_5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_AUX_5.FormattingEnabled = true;
            comboBox_AUX_5.Items.AddRange(new object[] { resources.GetString("comboBox_AUX_5.Items"), resources.GetString("comboBox_AUX_5.Items1"), resources.GetString("comboBox_AUX_5.Items2"), resources.GetString("comboBox_AUX_5.Items3"), resources.GetString("comboBox_AUX_5.Items4"), resources.GetString("comboBox_AUX_5.Items5"), resources.GetString("comboBox_AUX_5.Items6"), resources.GetString("comboBox_AUX_5.Items7"), resources.GetString("comboBox_AUX_5.Items8"), resources.GetString("comboBox_AUX_5.Items9"), resources.GetString("comboBox_AUX_5.Items10"), resources.GetString("comboBox_AUX_5.Items11"), resources.GetString("comboBox_AUX_5.Items12"), resources.GetString("comboBox_AUX_5.Items13") });
            resources.ApplyResources(comboBox_AUX_5, "comboBox_AUX_5");
            comboBox_AUX_5.Name = "comboBox_AUX_5";
            comboBox_AUX_5.Tag = "5";
            comboBox_AUX_5.SelectedIndexChanged += comboBox_AUX_1_SelectedIndexChanged;
            // 
            // label34
            // 
            resources.ApplyResources(label34, "label34");
            label34.Name = "label34";
            // 
            // comboBox_AUX_4
            // 
            comboBox_AUX_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_AUX_4.FormattingEnabled = true;
            comboBox_AUX_4.Items.AddRange(new object[] { resources.GetString("comboBox_AUX_4.Items"), resources.GetString("comboBox_AUX_4.Items1"), resources.GetString("comboBox_AUX_4.Items2"), resources.GetString("comboBox_AUX_4.Items3"), resources.GetString("comboBox_AUX_4.Items4"), resources.GetString("comboBox_AUX_4.Items5"), resources.GetString("comboBox_AUX_4.Items6"), resources.GetString("comboBox_AUX_4.Items7"), resources.GetString("comboBox_AUX_4.Items8"), resources.GetString("comboBox_AUX_4.Items9"), resources.GetString("comboBox_AUX_4.Items10"), resources.GetString("comboBox_AUX_4.Items11"), resources.GetString("comboBox_AUX_4.Items12"), resources.GetString("comboBox_AUX_4.Items13") });
            resources.ApplyResources(comboBox_AUX_4, "comboBox_AUX_4");
            comboBox_AUX_4.Name = "comboBox_AUX_4";
            comboBox_AUX_4.Tag = "4";
            comboBox_AUX_4.SelectedIndexChanged += comboBox_AUX_1_SelectedIndexChanged;
            // 
            // label31
            // 
            resources.ApplyResources(label31, "label31");
            label31.Name = "label31";
            // 
            // comboBox_AUX_3
            // 
            comboBox_AUX_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_AUX_3.FormattingEnabled = true;
            comboBox_AUX_3.Items.AddRange(new object[] { resources.GetString("comboBox_AUX_3.Items"), resources.GetString("comboBox_AUX_3.Items1"), resources.GetString("comboBox_AUX_3.Items2"), resources.GetString("comboBox_AUX_3.Items3"), resources.GetString("comboBox_AUX_3.Items4"), resources.GetString("comboBox_AUX_3.Items5"), resources.GetString("comboBox_AUX_3.Items6"), resources.GetString("comboBox_AUX_3.Items7"), resources.GetString("comboBox_AUX_3.Items8"), resources.GetString("comboBox_AUX_3.Items9"), resources.GetString("comboBox_AUX_3.Items10"), resources.GetString("comboBox_AUX_3.Items11"), resources.GetString("comboBox_AUX_3.Items12"), resources.GetString("comboBox_AUX_3.Items13") });
            resources.ApplyResources(comboBox_AUX_3, "comboBox_AUX_3");
            comboBox_AUX_3.Name = "comboBox_AUX_3";
            comboBox_AUX_3.Tag = "3";
            comboBox_AUX_3.SelectedIndexChanged += comboBox_AUX_1_SelectedIndexChanged;
            // 
            // label32
            // 
            resources.ApplyResources(label32, "label32");
            label32.Name = "label32";
            // 
            // comboBox_AUX_2
            // 
            comboBox_AUX_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_AUX_2.FormattingEnabled = true;
            comboBox_AUX_2.Items.AddRange(new object[] { resources.GetString("comboBox_AUX_2.Items"), resources.GetString("comboBox_AUX_2.Items1"), resources.GetString("comboBox_AUX_2.Items2"), resources.GetString("comboBox_AUX_2.Items3"), resources.GetString("comboBox_AUX_2.Items4"), resources.GetString("comboBox_AUX_2.Items5"), resources.GetString("comboBox_AUX_2.Items6"), resources.GetString("comboBox_AUX_2.Items7"), resources.GetString("comboBox_AUX_2.Items8"), resources.GetString("comboBox_AUX_2.Items9"), resources.GetString("comboBox_AUX_2.Items10"), resources.GetString("comboBox_AUX_2.Items11"), resources.GetString("comboBox_AUX_2.Items12"), resources.GetString("comboBox_AUX_2.Items13") });
            resources.ApplyResources(comboBox_AUX_2, "comboBox_AUX_2");
            comboBox_AUX_2.Name = "comboBox_AUX_2";
            comboBox_AUX_2.Tag = "2";
            comboBox_AUX_2.SelectedIndexChanged += comboBox_AUX_1_SelectedIndexChanged;
            // 
            // label30
            // 
            resources.ApplyResources(label30, "label30");
            label30.Name = "label30";
            // 
            // comboBox_AUX_1
            // 
            comboBox_AUX_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_AUX_1.FormattingEnabled = true;
            comboBox_AUX_1.Items.AddRange(new object[] { resources.GetString("comboBox_AUX_1.Items"), resources.GetString("comboBox_AUX_1.Items1"), resources.GetString("comboBox_AUX_1.Items2"), resources.GetString("comboBox_AUX_1.Items3"), resources.GetString("comboBox_AUX_1.Items4"), resources.GetString("comboBox_AUX_1.Items5"), resources.GetString("comboBox_AUX_1.Items6"), resources.GetString("comboBox_AUX_1.Items7"), resources.GetString("comboBox_AUX_1.Items8"), resources.GetString("comboBox_AUX_1.Items9"), resources.GetString("comboBox_AUX_1.Items10"), resources.GetString("comboBox_AUX_1.Items11"), resources.GetString("comboBox_AUX_1.Items12"), resources.GetString("comboBox_AUX_1.Items13") });
            resources.ApplyResources(comboBox_AUX_1, "comboBox_AUX_1");
            comboBox_AUX_1.Name = "comboBox_AUX_1";
            comboBox_AUX_1.Tag = "1";
            comboBox_AUX_1.SelectedIndexChanged += comboBox_AUX_1_SelectedIndexChanged;
            // 
            // label29
            // 
            resources.ApplyResources(label29, "label29");
            label29.Name = "label29";
            // 
            // comboBox_AUX_Tail
            // 
            comboBox_AUX_Tail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_AUX_Tail.FormattingEnabled = true;
            comboBox_AUX_Tail.Items.AddRange(new object[] { resources.GetString("comboBox_AUX_Tail.Items"), resources.GetString("comboBox_AUX_Tail.Items1"), resources.GetString("comboBox_AUX_Tail.Items2"), resources.GetString("comboBox_AUX_Tail.Items3"), resources.GetString("comboBox_AUX_Tail.Items4"), resources.GetString("comboBox_AUX_Tail.Items5"), resources.GetString("comboBox_AUX_Tail.Items6"), resources.GetString("comboBox_AUX_Tail.Items7"), resources.GetString("comboBox_AUX_Tail.Items8"), resources.GetString("comboBox_AUX_Tail.Items9"), resources.GetString("comboBox_AUX_Tail.Items10"), resources.GetString("comboBox_AUX_Tail.Items11"), resources.GetString("comboBox_AUX_Tail.Items12"), resources.GetString("comboBox_AUX_Tail.Items13") });
            resources.ApplyResources(comboBox_AUX_Tail, "comboBox_AUX_Tail");
            comboBox_AUX_Tail.Name = "comboBox_AUX_Tail";
            comboBox_AUX_Tail.SelectedIndexChanged += comboBox_AUX_Tail_SelectedIndexChanged;
            // 
            // label28
            // 
            resources.ApplyResources(label28, "label28");
            label28.Name = "label28";
            // 
            // comboBox_AUX_Head
            // 
            comboBox_AUX_Head.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_AUX_Head.FormattingEnabled = true;
            comboBox_AUX_Head.Items.AddRange(new object[] { resources.GetString("comboBox_AUX_Head.Items"), resources.GetString("comboBox_AUX_Head.Items1"), resources.GetString("comboBox_AUX_Head.Items2"), resources.GetString("comboBox_AUX_Head.Items3"), resources.GetString("comboBox_AUX_Head.Items4"), resources.GetString("comboBox_AUX_Head.Items5"), resources.GetString("comboBox_AUX_Head.Items6"), resources.GetString("comboBox_AUX_Head.Items7"), resources.GetString("comboBox_AUX_Head.Items8"), resources.GetString("comboBox_AUX_Head.Items9"), resources.GetString("comboBox_AUX_Head.Items10"), resources.GetString("comboBox_AUX_Head.Items11"), resources.GetString("comboBox_AUX_Head.Items12"), resources.GetString("comboBox_AUX_Head.Items13") });
            resources.ApplyResources(comboBox_AUX_Head, "comboBox_AUX_Head");
            comboBox_AUX_Head.Name = "comboBox_AUX_Head";
            comboBox_AUX_Head.SelectedIndexChanged += comboBox_AUX_Head_SelectedIndexChanged;
            // 
            // label27
            // 
            resources.ApplyResources(label27, "label27");
            label27.Name = "label27";
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(groupBox12);
            resources.ApplyResources(tabPage1, "tabPage1");
            tabPage1.Name = "tabPage1";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            groupBox12.Controls.Add(label12);
            groupBox12.Controls.Add(label_SteamHigh);
            groupBox12.Controls.Add(label15);
            groupBox12.Controls.Add(label__SteamLow);
            groupBox12.Controls.Add(label14);
            groupBox12.Controls.Add(numericUpDown_SteamHigh);
            groupBox12.Controls.Add(numericUpDown_SteamLow);
            resources.ApplyResources(groupBox12, "groupBox12");
            groupBox12.Name = "groupBox12";
            groupBox12.TabStop = false;
            // 
            // label12
            // 
            resources.ApplyResources(label12, "label12");
            label12.Name = "label12";
            // 
            // label_SteamHigh
            // 
            resources.ApplyResources(label_SteamHigh, "label_SteamHigh");
            label_SteamHigh.Name = "label_SteamHigh";
            // 
            // label15
            // 
            resources.ApplyResources(label15, "label15");
            label15.Name = "label15";
            // 
            // label__SteamLow
            // 
            resources.ApplyResources(label__SteamLow, "label__SteamLow");
            label__SteamLow.Name = "label__SteamLow";
            // 
            // label14
            // 
            resources.ApplyResources(label14, "label14");
            label14.Name = "label14";
            // 
            // numericUpDown_SteamHigh
            // 
            resources.ApplyResources(numericUpDown_SteamHigh, "numericUpDown_SteamHigh");
            numericUpDown_SteamHigh.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            numericUpDown_SteamHigh.Name = "numericUpDown_SteamHigh";
            numericUpDown_SteamHigh.ValueChanged += numericUpDown_SteamHigh_ValueChanged;
            // 
            // numericUpDown_SteamLow
            // 
            resources.ApplyResources(numericUpDown_SteamLow, "numericUpDown_SteamLow");
            numericUpDown_SteamLow.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            numericUpDown_SteamLow.Name = "numericUpDown_SteamLow";
            numericUpDown_SteamLow.ValueChanged += numericUpDown_SteamLow_ValueChanged;
            // 
            // tabPagePulseAssist
            // 
            tabPagePulseAssist.Controls.Add(groupBox13);
            resources.ApplyResources(tabPagePulseAssist, "tabPagePulseAssist");
            tabPagePulseAssist.Name = "tabPagePulseAssist";
            tabPagePulseAssist.UseVisualStyleBackColor = true;
            // 
            // groupBox13
            // 
            groupBox13.Controls.Add(pictureBox1);
            groupBox13.Controls.Add(label13);
            groupBox13.Controls.Add(label_pulseassist_outputduty);
            groupBox13.Controls.Add(numericUpDown_KickAdjust);
            groupBox13.Controls.Add(label38);
            groupBox13.Controls.Add(numericUpDown_KickStartCnt);
            groupBox13.Controls.Add(label26);
            groupBox13.Controls.Add(numericUpDown_KickStartVolt);
            groupBox13.Controls.Add(label25);
            resources.ApplyResources(groupBox13, "groupBox13");
            groupBox13.Name = "groupBox13";
            groupBox13.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;
            // 
            // label13
            // 
            resources.ApplyResources(label13, "label13");
            label13.Name = "label13";
            // 
            // label_pulseassist_outputduty
            // 
            resources.ApplyResources(label_pulseassist_outputduty, "label_pulseassist_outputduty");
            label_pulseassist_outputduty.Name = "label_pulseassist_outputduty";
            // 
            // numericUpDown_KickAdjust
            // 
            resources.ApplyResources(numericUpDown_KickAdjust, "numericUpDown_KickAdjust");
            numericUpDown_KickAdjust.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            numericUpDown_KickAdjust.Minimum = new decimal(new int[] { 3, 0, 0, int.MinValue });
            numericUpDown_KickAdjust.Name = "numericUpDown_KickAdjust";
            numericUpDown_KickAdjust.Tag = "1";
            numericUpDown_KickAdjust.ValueChanged += numericUpDown_KickStartVolt_ValueChanged;
            // 
            // label38
            // 
            resources.ApplyResources(label38, "label38");
            label38.Name = "label38";
            // 
            // numericUpDown_KickStartCnt
            // 
            resources.ApplyResources(numericUpDown_KickStartCnt, "numericUpDown_KickStartCnt");
            numericUpDown_KickStartCnt.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            numericUpDown_KickStartCnt.Name = "numericUpDown_KickStartCnt";
            numericUpDown_KickStartCnt.Tag = "1";
            numericUpDown_KickStartCnt.ValueChanged += numericUpDown_KickStartVolt_ValueChanged;
            // 
            // label26
            // 
            resources.ApplyResources(label26, "label26");
            label26.Name = "label26";
            // 
            // numericUpDown_KickStartVolt
            // 
            resources.ApplyResources(numericUpDown_KickStartVolt, "numericUpDown_KickStartVolt");
            numericUpDown_KickStartVolt.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            numericUpDown_KickStartVolt.Name = "numericUpDown_KickStartVolt";
            numericUpDown_KickStartVolt.Tag = "0";
            numericUpDown_KickStartVolt.ValueChanged += numericUpDown_KickStartVolt_ValueChanged;
            // 
            // label25
            // 
            resources.ApplyResources(label25, "label25");
            label25.Name = "label25";
            // 
            // serialPort1
            // 
            serialPort1.BaudRate = 115200;
            serialPort1.DtrEnable = true;
            serialPort1.RtsEnable = true;
            // 
            // statusStrip1
            // 
            statusStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripStatusLabel_DecoderPrograOK, toolStripStatusLabel2, toolStatusLabel_FileSizeSum, toolStripStatusLabel_Msg });
            statusStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(statusStrip1, "statusStrip1");
            statusStrip1.Name = "statusStrip1";
            statusStrip1.ItemClicked += statusStrip1_ItemClicked;
            // 
            // toolStripStatusLabel_DecoderPrograOK
            // 
            toolStripStatusLabel_DecoderPrograOK.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripStatusLabel_DecoderPrograOK.Image = global::OblaRio.Properties.Resources.decoder_fill;
            toolStripStatusLabel_DecoderPrograOK.Name = "toolStripStatusLabel_DecoderPrograOK";
            resources.ApplyResources(toolStripStatusLabel_DecoderPrograOK, "toolStripStatusLabel_DecoderPrograOK");
            // 
            // toolStripStatusLabel2
            // 
            resources.ApplyResources(toolStripStatusLabel2, "toolStripStatusLabel2");
            toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            // 
            // toolStatusLabel_FileSizeSum
            // 
            toolStatusLabel_FileSizeSum.Name = "toolStatusLabel_FileSizeSum";
            resources.ApplyResources(toolStatusLabel_FileSizeSum, "toolStatusLabel_FileSizeSum");
            toolStatusLabel_FileSizeSum.Spring = true;
            // 
            // toolStripStatusLabel_Msg
            // 
            toolStripStatusLabel_Msg.Name = "toolStripStatusLabel_Msg";
            resources.ApplyResources(toolStripStatusLabel_Msg, "toolStripStatusLabel_Msg");
            toolStripStatusLabel_Msg.Spring = true;
            // 
            // menuStrip1
            // 
            menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { fileFToolStripMenuItem, toolStripMenuItem2, toolsTToolStripMenuItem, helpHToolStripMenuItem });
            resources.ApplyResources(menuStrip1, "menuStrip1");
            menuStrip1.Name = "menuStrip1";
            // 
            // fileFToolStripMenuItem
            // 
            fileFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { newProjectToolStripMenuItem, openProjectToolStripMenuItem, saveProjectToolStripMenuItem, overwriteProjectToolStripMenuItem, toolStripMenuItem13, recentFilesToolStripMenuItem, toolStripMenuItem1, uF2ファイルを出力ToolStripMenuItem, smileSoundデコーダにサウンドを書き込むToolStripMenuItem, toolStripMenuItem3, closeCToolStripMenuItem });
            fileFToolStripMenuItem.Name = "fileFToolStripMenuItem";
            resources.ApplyResources(fileFToolStripMenuItem, "fileFToolStripMenuItem");
            fileFToolStripMenuItem.DropDownOpening += fileFToolStripMenuItem_DropDownOpening;
            // 
            // newProjectToolStripMenuItem
            // 
            newProjectToolStripMenuItem.Name = "newProjectToolStripMenuItem";
            resources.ApplyResources(newProjectToolStripMenuItem, "newProjectToolStripMenuItem");
            newProjectToolStripMenuItem.Click += newProjectToolStripMenuItem_Click;
            // 
            // openProjectToolStripMenuItem
            // 
            openProjectToolStripMenuItem.Name = "openProjectToolStripMenuItem";
            resources.ApplyResources(openProjectToolStripMenuItem, "openProjectToolStripMenuItem");
            openProjectToolStripMenuItem.Click += openProjectToolStripMenuItem_Click;
            // 
            // saveProjectToolStripMenuItem
            // 
            saveProjectToolStripMenuItem.Name = "saveProjectToolStripMenuItem";
            resources.ApplyResources(saveProjectToolStripMenuItem, "saveProjectToolStripMenuItem");
            saveProjectToolStripMenuItem.Click += saveProjectToolStripMenuItem_Click;
            // 
            // overwriteProjectToolStripMenuItem
            // 
            overwriteProjectToolStripMenuItem.Name = "overwriteProjectToolStripMenuItem";
            resources.ApplyResources(overwriteProjectToolStripMenuItem, "overwriteProjectToolStripMenuItem");
            overwriteProjectToolStripMenuItem.Click += overwriteProjectToolStripMenuItem_Click;
            // 
            // toolStripMenuItem13
            // 
            toolStripMenuItem13.Name = "toolStripMenuItem13";
            resources.ApplyResources(toolStripMenuItem13, "toolStripMenuItem13");
            // 
            // recentFilesToolStripMenuItem
            // 
            recentFilesToolStripMenuItem.Name = "recentFilesToolStripMenuItem";
            resources.ApplyResources(recentFilesToolStripMenuItem, "recentFilesToolStripMenuItem");
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // uF2ファイルを出力ToolStripMenuItem
            // 
            uF2ファイルを出力ToolStripMenuItem.Name = "uF2ファイルを出力ToolStripMenuItem";
            resources.ApplyResources(uF2ファイルを出力ToolStripMenuItem, "uF2ファイルを出力ToolStripMenuItem");
            uF2ファイルを出力ToolStripMenuItem.Click += lfsToolStripMenuItem_Click;
            // 
            // smileSoundデコーダにサウンドを書き込むToolStripMenuItem
            // 
            smileSoundデコーダにサウンドを書き込むToolStripMenuItem.Name = "smileSoundデコーダにサウンドを書き込むToolStripMenuItem";
            resources.ApplyResources(smileSoundデコーダにサウンドを書き込むToolStripMenuItem, "smileSoundデコーダにサウンドを書き込むToolStripMenuItem");
            smileSoundデコーダにサウンドを書き込むToolStripMenuItem.Click += exportDirectToolStripMenuItem_Click;
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // closeCToolStripMenuItem
            // 
            closeCToolStripMenuItem.Name = "closeCToolStripMenuItem";
            resources.ApplyResources(closeCToolStripMenuItem, "closeCToolStripMenuItem");
            closeCToolStripMenuItem.Click += closeCToolStripMenuItem_Click;
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { addSoundFlowToolStripMenuItem, toolStripMenuItem4, importFromSsdxFileToolStripMenuItem });
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // addSoundFlowToolStripMenuItem
            // 
            addSoundFlowToolStripMenuItem.Name = "addSoundFlowToolStripMenuItem";
            resources.ApplyResources(addSoundFlowToolStripMenuItem, "addSoundFlowToolStripMenuItem");
            addSoundFlowToolStripMenuItem.Click += addSoundFlowToolStripMenuItem_Click;
            // 
            // toolStripMenuItem4
            // 
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // importFromSsdxFileToolStripMenuItem
            // 
            importFromSsdxFileToolStripMenuItem.Name = "importFromSsdxFileToolStripMenuItem";
            resources.ApplyResources(importFromSsdxFileToolStripMenuItem, "importFromSsdxFileToolStripMenuItem");
            importFromSsdxFileToolStripMenuItem.Click += importFromSsdxFileToolStripMenuItem_Click;
            // 
            // toolsTToolStripMenuItem
            // 
            toolsTToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { settingsSToolStripMenuItem, toolStripMenuItem24, cVProgrammingToolStripMenuItem, cVListToolStripMenuItem, toolStripMenuItem28, motorConfigurationToolStripMenuItem, exportMotorSpecificParameterToolStripMenuItem, importMotorSpecificParameterToolStripMenuItem });
            toolsTToolStripMenuItem.Name = "toolsTToolStripMenuItem";
            resources.ApplyResources(toolsTToolStripMenuItem, "toolsTToolStripMenuItem");
            // 
            // settingsSToolStripMenuItem
            // 
            settingsSToolStripMenuItem.Name = "settingsSToolStripMenuItem";
            resources.ApplyResources(settingsSToolStripMenuItem, "settingsSToolStripMenuItem");
            settingsSToolStripMenuItem.Click += settingsSToolStripMenuItem_Click;
            // 
            // toolStripMenuItem24
            // 
            toolStripMenuItem24.Name = "toolStripMenuItem24";
            resources.ApplyResources(toolStripMenuItem24, "toolStripMenuItem24");
            // 
            // cVProgrammingToolStripMenuItem
            // 
            cVProgrammingToolStripMenuItem.Name = "cVProgrammingToolStripMenuItem";
            resources.ApplyResources(cVProgrammingToolStripMenuItem, "cVProgrammingToolStripMenuItem");
            cVProgrammingToolStripMenuItem.Click += cVProgrammingToolStripMenuItem_Click;
            // 
            // cVListToolStripMenuItem
            // 
            cVListToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { importFromFileToolStripMenuItem, exportToFileToolStripMenuItem });
            cVListToolStripMenuItem.Name = "cVListToolStripMenuItem";
            resources.ApplyResources(cVListToolStripMenuItem, "cVListToolStripMenuItem");
            // 
            // importFromFileToolStripMenuItem
            // 
            importFromFileToolStripMenuItem.Name = "importFromFileToolStripMenuItem";
            resources.ApplyResources(importFromFileToolStripMenuItem, "importFromFileToolStripMenuItem");
            importFromFileToolStripMenuItem.Click += buttonImportCVBin_Click;
            // 
            // exportToFileToolStripMenuItem
            // 
            exportToFileToolStripMenuItem.Name = "exportToFileToolStripMenuItem";
            resources.ApplyResources(exportToFileToolStripMenuItem, "exportToFileToolStripMenuItem");
            exportToFileToolStripMenuItem.Click += buttonExportCVBin_Click;
            // 
            // toolStripMenuItem28
            // 
            toolStripMenuItem28.Name = "toolStripMenuItem28";
            resources.ApplyResources(toolStripMenuItem28, "toolStripMenuItem28");
            // 
            // motorConfigurationToolStripMenuItem
            // 
            motorConfigurationToolStripMenuItem.Name = "motorConfigurationToolStripMenuItem";
            resources.ApplyResources(motorConfigurationToolStripMenuItem, "motorConfigurationToolStripMenuItem");
            motorConfigurationToolStripMenuItem.Click += motorConfigurationToolStripMenuItem_Click;
            // 
            // exportMotorSpecificParameterToolStripMenuItem
            // 
            exportMotorSpecificParameterToolStripMenuItem.Name = "exportMotorSpecificParameterToolStripMenuItem";
            resources.ApplyResources(exportMotorSpecificParameterToolStripMenuItem, "exportMotorSpecificParameterToolStripMenuItem");
            exportMotorSpecificParameterToolStripMenuItem.Click += buttonExportMotorCfg_Click;
            // 
            // importMotorSpecificParameterToolStripMenuItem
            // 
            importMotorSpecificParameterToolStripMenuItem.Name = "importMotorSpecificParameterToolStripMenuItem";
            resources.ApplyResources(importMotorSpecificParameterToolStripMenuItem, "importMotorSpecificParameterToolStripMenuItem");
            importMotorSpecificParameterToolStripMenuItem.Click += buttonImportMotorCfg_Click;
            // 
            // helpHToolStripMenuItem
            // 
            helpHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { informationToolStripMenuItem, toolStripMenuItem12, licenseKeyToolStripMenuItem });
            helpHToolStripMenuItem.Name = "helpHToolStripMenuItem";
            resources.ApplyResources(helpHToolStripMenuItem, "helpHToolStripMenuItem");
            // 
            // informationToolStripMenuItem
            // 
            informationToolStripMenuItem.Name = "informationToolStripMenuItem";
            resources.ApplyResources(informationToolStripMenuItem, "informationToolStripMenuItem");
            informationToolStripMenuItem.Click += informationToolStripMenuItem_Click;
            // 
            // toolStripMenuItem12
            // 
            toolStripMenuItem12.Name = "toolStripMenuItem12";
            resources.ApplyResources(toolStripMenuItem12, "toolStripMenuItem12");
            // 
            // licenseKeyToolStripMenuItem
            // 
            resources.ApplyResources(licenseKeyToolStripMenuItem, "licenseKeyToolStripMenuItem");
            licenseKeyToolStripMenuItem.Name = "licenseKeyToolStripMenuItem";
            // 
            // listViewFileTree
            // 
            listViewFileTree.AllowDrop = true;
            listViewFileTree.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnFileName, columnSize, columnLen, columnInfo, columnVol });
            listViewFileTree.ContextMenuStrip = contextMenuStrip2;
            resources.ApplyResources(listViewFileTree, "listViewFileTree");
            listViewFileTree.FullRowSelect = true;
            listViewFileTree.GridLines = true;
            listViewFileTree.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            listViewFileTree.HideSelection = false;
            listViewFileTree.Name = "listViewFileTree";
            listViewFileTree.OwnerDraw = true;
            listViewFileTree.Sorting = System.Windows.Forms.SortOrder.Ascending;
            listViewFileTree.UseCompatibleStateImageBehavior = false;
            listViewFileTree.View = System.Windows.Forms.View.Details;
            listViewFileTree.DrawColumnHeader += listViewFileTree_DrawColumnHeader;
            listViewFileTree.DrawSubItem += listViewFileTree_DrawSubItem;
            listViewFileTree.SelectedIndexChanged += listBox1_SelectedIndexChanged;
            listViewFileTree.DragDrop += Form1_DragDrop;
            listViewFileTree.DragEnter += Form1_DragEnter;
            listViewFileTree.DoubleClick += listViewFileTree_DoubleClick;
            listViewFileTree.MouseDown += listViewFileTree_MouseDown;
            // 
            // columnFileName
            // 
            resources.ApplyResources(columnFileName, "columnFileName");
            // 
            // columnSize
            // 
            resources.ApplyResources(columnSize, "columnSize");
            // 
            // columnLen
            // 
            resources.ApplyResources(columnLen, "columnLen");
            // 
            // columnInfo
            // 
            resources.ApplyResources(columnInfo, "columnInfo");
            // 
            // columnVol
            // 
            resources.ApplyResources(columnVol, "columnVol");
            // 
            // contextMenuStrip2
            // 
            contextMenuStrip2.ImageScalingSize = new System.Drawing.Size(24, 24);
            contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem8, toolStripMenuItem9, replaceToOtherSoundToolStripMenuItem, toolStripMenuItem11, volumeToolStripMenuItem1, toolStripMenuItem14, toolStripMenuItem10, exportToolStripMenuItem });
            contextMenuStrip2.Name = "contextMenuStrip2";
            resources.ApplyResources(contextMenuStrip2, "contextMenuStrip2");
            contextMenuStrip2.Opening += contextMenuStrip2_Opening;
            // 
            // toolStripMenuItem8
            // 
            toolStripMenuItem8.Name = "toolStripMenuItem8";
            resources.ApplyResources(toolStripMenuItem8, "toolStripMenuItem8");
            toolStripMenuItem8.Click += renameToolStripMenuItem_Click;
            // 
            // toolStripMenuItem9
            // 
            toolStripMenuItem9.Name = "toolStripMenuItem9";
            resources.ApplyResources(toolStripMenuItem9, "toolStripMenuItem9");
            toolStripMenuItem9.Click += deleteFileToolStripMenuItem_Click;
            // 
            // replaceToOtherSoundToolStripMenuItem
            // 
            replaceToOtherSoundToolStripMenuItem.Name = "replaceToOtherSoundToolStripMenuItem";
            resources.ApplyResources(replaceToOtherSoundToolStripMenuItem, "replaceToOtherSoundToolStripMenuItem");
            replaceToOtherSoundToolStripMenuItem.Click += replaceToOtherSoundToolStripMenuItem_Click;
            // 
            // toolStripMenuItem11
            // 
            toolStripMenuItem11.Name = "toolStripMenuItem11";
            resources.ApplyResources(toolStripMenuItem11, "toolStripMenuItem11");
            // 
            // volumeToolStripMenuItem1
            // 
            volumeToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem16, toolStripMenuItem22, toolStripMenuItem19, toolStripMenuItem27, toolStripMenuItem21, toolStripMenuItem17, toolStripMenuItem30, toolStripMenuItem20, toolStripMenuItem34, toolStripMenuItem18 });
            volumeToolStripMenuItem1.Name = "volumeToolStripMenuItem1";
            resources.ApplyResources(volumeToolStripMenuItem1, "volumeToolStripMenuItem1");
            // 
            // toolStripMenuItem16
            // 
            toolStripMenuItem16.Name = "toolStripMenuItem16";
            resources.ApplyResources(toolStripMenuItem16, "toolStripMenuItem16");
            toolStripMenuItem16.Tag = "10";
            toolStripMenuItem16.Click += toolStripMenuItem16_Click;
            // 
            // toolStripMenuItem22
            // 
            toolStripMenuItem22.Name = "toolStripMenuItem22";
            resources.ApplyResources(toolStripMenuItem22, "toolStripMenuItem22");
            toolStripMenuItem22.Tag = "25";
            toolStripMenuItem22.Click += toolStripMenuItem16_Click;
            // 
            // toolStripMenuItem19
            // 
            toolStripMenuItem19.Name = "toolStripMenuItem19";
            resources.ApplyResources(toolStripMenuItem19, "toolStripMenuItem19");
            toolStripMenuItem19.Tag = "50";
            toolStripMenuItem19.Click += toolStripMenuItem16_Click;
            // 
            // toolStripMenuItem27
            // 
            toolStripMenuItem27.Name = "toolStripMenuItem27";
            resources.ApplyResources(toolStripMenuItem27, "toolStripMenuItem27");
            toolStripMenuItem27.Tag = "75";
            toolStripMenuItem27.Click += toolStripMenuItem16_Click;
            // 
            // toolStripMenuItem21
            // 
            toolStripMenuItem21.Name = "toolStripMenuItem21";
            resources.ApplyResources(toolStripMenuItem21, "toolStripMenuItem21");
            toolStripMenuItem21.Tag = "90";
            toolStripMenuItem21.Click += toolStripMenuItem16_Click;
            // 
            // toolStripMenuItem17
            // 
            toolStripMenuItem17.Name = "toolStripMenuItem17";
            resources.ApplyResources(toolStripMenuItem17, "toolStripMenuItem17");
            toolStripMenuItem17.Tag = "100";
            toolStripMenuItem17.Click += toolStripMenuItem16_Click;
            // 
            // toolStripMenuItem30
            // 
            toolStripMenuItem30.Name = "toolStripMenuItem30";
            resources.ApplyResources(toolStripMenuItem30, "toolStripMenuItem30");
            toolStripMenuItem30.Tag = "125";
            toolStripMenuItem30.Click += toolStripMenuItem16_Click;
            // 
            // toolStripMenuItem20
            // 
            toolStripMenuItem20.Name = "toolStripMenuItem20";
            resources.ApplyResources(toolStripMenuItem20, "toolStripMenuItem20");
            toolStripMenuItem20.Tag = "150";
            toolStripMenuItem20.Click += toolStripMenuItem16_Click;
            // 
            // toolStripMenuItem34
            // 
            toolStripMenuItem34.Name = "toolStripMenuItem34";
            resources.ApplyResources(toolStripMenuItem34, "toolStripMenuItem34");
            toolStripMenuItem34.Tag = "175";
            toolStripMenuItem34.Click += toolStripMenuItem16_Click;
            // 
            // toolStripMenuItem18
            // 
            toolStripMenuItem18.Name = "toolStripMenuItem18";
            resources.ApplyResources(toolStripMenuItem18, "toolStripMenuItem18");
            toolStripMenuItem18.Tag = "200";
            toolStripMenuItem18.Click += toolStripMenuItem16_Click;
            // 
            // toolStripMenuItem14
            // 
            toolStripMenuItem14.Name = "toolStripMenuItem14";
            resources.ApplyResources(toolStripMenuItem14, "toolStripMenuItem14");
            // 
            // toolStripMenuItem10
            // 
            toolStripMenuItem10.Name = "toolStripMenuItem10";
            resources.ApplyResources(toolStripMenuItem10, "toolStripMenuItem10");
            toolStripMenuItem10.Click += addSoundFileToolStripMenuItem_Click;
            // 
            // exportToolStripMenuItem
            // 
            exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            resources.ApplyResources(exportToolStripMenuItem, "exportToolStripMenuItem");
            exportToolStripMenuItem.Click += exportToolStripMenuItem_Click;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabInfor);
            tabControl1.Controls.Add(tabFlow);
            tabControl1.Controls.Add(tabEdit);
            tabControl1.Controls.Add(tabPageDEBUG);
            tabControl1.Controls.Add(tabPage5);
            tabControl1.Controls.Add(tabPage2);
            resources.ApplyResources(tabControl1, "tabControl1");
            tabControl1.Multiline = true;
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            // 
            // tabInfor
            // 
            tabInfor.Controls.Add(groupBox3);
            tabInfor.Controls.Add(groupBox2);
            resources.ApplyResources(tabInfor, "tabInfor");
            tabInfor.Name = "tabInfor";
            tabInfor.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(button_setToday);
            groupBox3.Controls.Add(textBox_DataDescription);
            groupBox3.Controls.Add(textBox_DataVer);
            groupBox3.Controls.Add(label4);
            groupBox3.Controls.Add(label6);
            groupBox3.Controls.Add(label7);
            groupBox3.Controls.Add(textBox_DataTitle);
            resources.ApplyResources(groupBox3, "groupBox3");
            groupBox3.Name = "groupBox3";
            groupBox3.TabStop = false;
            groupBox3.Enter += groupBox3_Enter;
            // 
            // button_setToday
            // 
            resources.ApplyResources(button_setToday, "button_setToday");
            button_setToday.Name = "button_setToday";
            button_setToday.UseVisualStyleBackColor = true;
            button_setToday.Click += button_setToday_Click;
            // 
            // textBox_DataDescription
            // 
            resources.ApplyResources(textBox_DataDescription, "textBox_DataDescription");
            textBox_DataDescription.Name = "textBox_DataDescription";
            textBox_DataDescription.TextChanged += textBox_DataDescription_TextChanged;
            // 
            // textBox_DataVer
            // 
            resources.ApplyResources(textBox_DataVer, "textBox_DataVer");
            textBox_DataVer.Name = "textBox_DataVer";
            textBox_DataVer.TextChanged += textBox_DataVer_TextChanged;
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            // 
            // textBox_DataTitle
            // 
            resources.ApplyResources(textBox_DataTitle, "textBox_DataTitle");
            textBox_DataTitle.Name = "textBox_DataTitle";
            textBox_DataTitle.TextChanged += textBox_DataTitle_TextChanged;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(label_UsageRate);
            groupBox2.Controls.Add(label5);
            groupBox2.Controls.Add(label_FileNums);
            groupBox2.Controls.Add(label_SoundDataSize);
            groupBox2.Controls.Add(label3);
            groupBox2.Controls.Add(label2);
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // 
            // label_UsageRate
            // 
            resources.ApplyResources(label_UsageRate, "label_UsageRate");
            label_UsageRate.Name = "label_UsageRate";
            label_UsageRate.Click += label_UsageRate_Click;
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // label_FileNums
            // 
            resources.ApplyResources(label_FileNums, "label_FileNums");
            label_FileNums.Name = "label_FileNums";
            label_FileNums.Click += label_FileNums_Click;
            // 
            // label_SoundDataSize
            // 
            resources.ApplyResources(label_SoundDataSize, "label_SoundDataSize");
            label_SoundDataSize.Name = "label_SoundDataSize";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // tabFlow
            // 
            tabFlow.Controls.Add(listView_SoundFlow);
            tabFlow.Controls.Add(toolStrip1);
            resources.ApplyResources(tabFlow, "tabFlow");
            tabFlow.Name = "tabFlow";
            tabFlow.UseVisualStyleBackColor = true;
            // 
            // listView_SoundFlow
            // 
            listView_SoundFlow.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3, columnHeader4, columnHeader5 });
            listView_SoundFlow.ContextMenuStrip = contextMenuStrip1;
            resources.ApplyResources(listView_SoundFlow, "listView_SoundFlow");
            listView_SoundFlow.FullRowSelect = true;
            listView_SoundFlow.GridLines = true;
            listView_SoundFlow.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            listView_SoundFlow.HideSelection = false;
            listView_SoundFlow.Name = "listView_SoundFlow";
            listView_SoundFlow.OwnerDraw = true;
            listView_SoundFlow.UseCompatibleStateImageBehavior = false;
            listView_SoundFlow.View = System.Windows.Forms.View.Details;
            listView_SoundFlow.DrawColumnHeader += listView_SoundFlow_DrawColumnHeader;
            listView_SoundFlow.DrawSubItem += listView_SoundFlow_DrawSubItem;
            listView_SoundFlow.DoubleClick += listView1_DoubleClick;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(columnHeader4, "columnHeader4");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(columnHeader5, "columnHeader5");
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem5, cutFlowItemToolStripMenuItem, copyFlowItemToolStripMenuItem, pasteFlowItemToolStripMenuItem, selectAllFlowItemsToolStripMenuItem, toolStripMenuItem6, toolStripMenuItem7, moveItemUpToolStripMenuItem, moveItemDownToolStripMenuItem });
            contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(contextMenuStrip1, "contextMenuStrip1");
            // 
            // toolStripMenuItem5
            // 
            resources.ApplyResources(toolStripMenuItem5, "toolStripMenuItem5");
            toolStripMenuItem5.Name = "toolStripMenuItem5";
            toolStripMenuItem5.Click += buttonAddFlowItem_Click;
            // 
            // cutFlowItemToolStripMenuItem
            // 
            resources.ApplyResources(cutFlowItemToolStripMenuItem, "cutFlowItemToolStripMenuItem");
            cutFlowItemToolStripMenuItem.Name = "cutFlowItemToolStripMenuItem";
            cutFlowItemToolStripMenuItem.Click += buttonCutSoundFlow_Click;
            // 
            // copyFlowItemToolStripMenuItem
            // 
            resources.ApplyResources(copyFlowItemToolStripMenuItem, "copyFlowItemToolStripMenuItem");
            copyFlowItemToolStripMenuItem.Name = "copyFlowItemToolStripMenuItem";
            copyFlowItemToolStripMenuItem.Click += buttonCopyFlowItem_Click;
            // 
            // pasteFlowItemToolStripMenuItem
            // 
            resources.ApplyResources(pasteFlowItemToolStripMenuItem, "pasteFlowItemToolStripMenuItem");
            pasteFlowItemToolStripMenuItem.Name = "pasteFlowItemToolStripMenuItem";
            pasteFlowItemToolStripMenuItem.Click += buttonPasteFlowItem_Click;
            // 
            // selectAllFlowItemsToolStripMenuItem
            // 
            selectAllFlowItemsToolStripMenuItem.Name = "selectAllFlowItemsToolStripMenuItem";
            resources.ApplyResources(selectAllFlowItemsToolStripMenuItem, "selectAllFlowItemsToolStripMenuItem");
            selectAllFlowItemsToolStripMenuItem.Click += selectAllFlowItemsToolStripMenuItem_Click;
            // 
            // toolStripMenuItem6
            // 
            resources.ApplyResources(toolStripMenuItem6, "toolStripMenuItem6");
            toolStripMenuItem6.Name = "toolStripMenuItem6";
            toolStripMenuItem6.Click += buttonDeleteFlowItem_Click;
            // 
            // toolStripMenuItem7
            // 
            toolStripMenuItem7.Name = "toolStripMenuItem7";
            resources.ApplyResources(toolStripMenuItem7, "toolStripMenuItem7");
            // 
            // moveItemUpToolStripMenuItem
            // 
            resources.ApplyResources(moveItemUpToolStripMenuItem, "moveItemUpToolStripMenuItem");
            moveItemUpToolStripMenuItem.Name = "moveItemUpToolStripMenuItem";
            moveItemUpToolStripMenuItem.Click += buttonUpItem_Click;
            // 
            // moveItemDownToolStripMenuItem
            // 
            resources.ApplyResources(moveItemDownToolStripMenuItem, "moveItemDownToolStripMenuItem");
            moveItemDownToolStripMenuItem.Name = "moveItemDownToolStripMenuItem";
            moveItemDownToolStripMenuItem.Click += buttonDownItem_Click;
            // 
            // toolStrip1
            // 
            toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { buttonAddFlowItem, buttonCutSoundFlow, buttonCopyFlowItem, buttonPasteFlowItem, buttonDeleteFlowItem, toolStripSeparator1, buttonUpItem, buttonDownItem, toolStripSeparator2, Button_TestRun, buttonDiagnosisFlowItem, toolStripSeparator6, LabelEditingSoundFlow, toolStripSeparator8, toolStripLabel_FlowErrorCount });
            resources.ApplyResources(toolStrip1, "toolStrip1");
            toolStrip1.Name = "toolStrip1";
            // 
            // buttonAddFlowItem
            // 
            buttonAddFlowItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(buttonAddFlowItem, "buttonAddFlowItem");
            buttonAddFlowItem.Name = "buttonAddFlowItem";
            buttonAddFlowItem.Click += buttonAddFlowItem_Click;
            // 
            // buttonCutSoundFlow
            // 
            buttonCutSoundFlow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(buttonCutSoundFlow, "buttonCutSoundFlow");
            buttonCutSoundFlow.Name = "buttonCutSoundFlow";
            buttonCutSoundFlow.Click += buttonCutSoundFlow_Click;
            // 
            // buttonCopyFlowItem
            // 
            buttonCopyFlowItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(buttonCopyFlowItem, "buttonCopyFlowItem");
            buttonCopyFlowItem.Name = "buttonCopyFlowItem";
            buttonCopyFlowItem.Click += buttonCopyFlowItem_Click;
            // 
            // buttonPasteFlowItem
            // 
            buttonPasteFlowItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(buttonPasteFlowItem, "buttonPasteFlowItem");
            buttonPasteFlowItem.Name = "buttonPasteFlowItem";
            buttonPasteFlowItem.Click += buttonPasteFlowItem_Click;
            // 
            // buttonDeleteFlowItem
            // 
            buttonDeleteFlowItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(buttonDeleteFlowItem, "buttonDeleteFlowItem");
            buttonDeleteFlowItem.Name = "buttonDeleteFlowItem";
            buttonDeleteFlowItem.Click += buttonDeleteFlowItem_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            // 
            // buttonUpItem
            // 
            buttonUpItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(buttonUpItem, "buttonUpItem");
            buttonUpItem.Name = "buttonUpItem";
            buttonUpItem.Click += buttonUpItem_Click;
            // 
            // buttonDownItem
            // 
            buttonDownItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(buttonDownItem, "buttonDownItem");
            buttonDownItem.Name = "buttonDownItem";
            buttonDownItem.Click += buttonDownItem_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
            // 
            // Button_TestRun
            // 
            Button_TestRun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(Button_TestRun, "Button_TestRun");
            Button_TestRun.Name = "Button_TestRun";
            Button_TestRun.Click += Button_TestRun_Click;
            // 
            // buttonDiagnosisFlowItem
            // 
            buttonDiagnosisFlowItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(buttonDiagnosisFlowItem, "buttonDiagnosisFlowItem");
            buttonDiagnosisFlowItem.Name = "buttonDiagnosisFlowItem";
            buttonDiagnosisFlowItem.Click += buttonDiagnosisFlowItem_Click;
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(toolStripSeparator6, "toolStripSeparator6");
            // 
            // LabelEditingSoundFlow
            // 
            LabelEditingSoundFlow.Name = "LabelEditingSoundFlow";
            resources.ApplyResources(LabelEditingSoundFlow, "LabelEditingSoundFlow");
            // 
            // toolStripSeparator8
            // 
            toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(toolStripSeparator8, "toolStripSeparator8");
            // 
            // toolStripLabel_FlowErrorCount
            // 
            toolStripLabel_FlowErrorCount.Name = "toolStripLabel_FlowErrorCount";
            resources.ApplyResources(toolStripLabel_FlowErrorCount, "toolStripLabel_FlowErrorCount");
            // 
            // tabEdit
            // 
            tabEdit.Controls.Add(splitContainer1);
            resources.ApplyResources(tabEdit, "tabEdit");
            tabEdit.Name = "tabEdit";
            tabEdit.UseVisualStyleBackColor = true;
            // 
            // tabPageDEBUG
            // 
            tabPageDEBUG.Controls.Add(groupBox11);
            tabPageDEBUG.Controls.Add(listBox1);
            tabPageDEBUG.Controls.Add(groupBox7);
            resources.ApplyResources(tabPageDEBUG, "tabPageDEBUG");
            tabPageDEBUG.Name = "tabPageDEBUG";
            tabPageDEBUG.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            groupBox11.Controls.Add(radioButton_dirRev_DCCEMU);
            groupBox11.Controls.Add(radioButton_dirFwd_DCCEMU);
            groupBox11.Controls.Add(checkedListBox_fnc_DCCEMU);
            groupBox11.Controls.Add(trackBar_spd_DCCEMU);
            groupBox11.Controls.Add(button_stop_DCCEMU);
            groupBox11.Controls.Add(label41);
            groupBox11.Controls.Add(label42);
            groupBox11.Controls.Add(label43);
            resources.ApplyResources(groupBox11, "groupBox11");
            groupBox11.Name = "groupBox11";
            groupBox11.TabStop = false;
            // 
            // radioButton_dirRev_DCCEMU
            // 
            resources.ApplyResources(radioButton_dirRev_DCCEMU, "radioButton_dirRev_DCCEMU");
            radioButton_dirRev_DCCEMU.Name = "radioButton_dirRev_DCCEMU";
            radioButton_dirRev_DCCEMU.Tag = "REV";
            radioButton_dirRev_DCCEMU.UseVisualStyleBackColor = true;
            // 
            // radioButton_dirFwd_DCCEMU
            // 
            resources.ApplyResources(radioButton_dirFwd_DCCEMU, "radioButton_dirFwd_DCCEMU");
            radioButton_dirFwd_DCCEMU.Checked = true;
            radioButton_dirFwd_DCCEMU.Name = "radioButton_dirFwd_DCCEMU";
            radioButton_dirFwd_DCCEMU.TabStop = true;
            radioButton_dirFwd_DCCEMU.Tag = "FWD";
            radioButton_dirFwd_DCCEMU.UseVisualStyleBackColor = true;
            // 
            // checkedListBox_fnc_DCCEMU
            // 
            checkedListBox_fnc_DCCEMU.FormattingEnabled = true;
            checkedListBox_fnc_DCCEMU.Items.AddRange(new object[] { resources.GetString("checkedListBox_fnc_DCCEMU.Items"), resources.GetString("checkedListBox_fnc_DCCEMU.Items1"), resources.GetString("checkedListBox_fnc_DCCEMU.Items2"), resources.GetString("checkedListBox_fnc_DCCEMU.Items3"), resources.GetString("checkedListBox_fnc_DCCEMU.Items4"), resources.GetString("checkedListBox_fnc_DCCEMU.Items5"), resources.GetString("checkedListBox_fnc_DCCEMU.Items6"), resources.GetString("checkedListBox_fnc_DCCEMU.Items7"), resources.GetString("checkedListBox_fnc_DCCEMU.Items8"), resources.GetString("checkedListBox_fnc_DCCEMU.Items9"), resources.GetString("checkedListBox_fnc_DCCEMU.Items10") });
            resources.ApplyResources(checkedListBox_fnc_DCCEMU, "checkedListBox_fnc_DCCEMU");
            checkedListBox_fnc_DCCEMU.Name = "checkedListBox_fnc_DCCEMU";
            // 
            // trackBar_spd_DCCEMU
            // 
            trackBar_spd_DCCEMU.LargeChange = 128;
            resources.ApplyResources(trackBar_spd_DCCEMU, "trackBar_spd_DCCEMU");
            trackBar_spd_DCCEMU.Maximum = 1024;
            trackBar_spd_DCCEMU.Name = "trackBar_spd_DCCEMU";
            trackBar_spd_DCCEMU.SmallChange = 8;
            trackBar_spd_DCCEMU.TickFrequency = 32;
            trackBar_spd_DCCEMU.TickStyle = System.Windows.Forms.TickStyle.Both;
            trackBar_spd_DCCEMU.ValueChanged += trackBar_spd_DCCEMU_ValueChanged;
            // 
            // button_stop_DCCEMU
            // 
            resources.ApplyResources(button_stop_DCCEMU, "button_stop_DCCEMU");
            button_stop_DCCEMU.Name = "button_stop_DCCEMU";
            button_stop_DCCEMU.UseVisualStyleBackColor = true;
            button_stop_DCCEMU.Click += button_stop_DCCEMU_Click;
            // 
            // label41
            // 
            resources.ApplyResources(label41, "label41");
            label41.Name = "label41";
            // 
            // label42
            // 
            resources.ApplyResources(label42, "label42");
            label42.Name = "label42";
            // 
            // label43
            // 
            resources.ApplyResources(label43, "label43");
            label43.Name = "label43";
            // 
            // listBox1
            // 
            listBox1.BackColor = System.Drawing.Color.Black;
            listBox1.ForeColor = System.Drawing.Color.White;
            listBox1.FormattingEnabled = true;
            resources.ApplyResources(listBox1, "listBox1");
            listBox1.Name = "listBox1";
            // 
            // groupBox7
            // 
            groupBox7.Controls.Add(button2);
            resources.ApplyResources(groupBox7, "groupBox7");
            groupBox7.Name = "groupBox7";
            groupBox7.TabStop = false;
            // 
            // button2
            // 
            resources.ApplyResources(button2, "button2");
            button2.Name = "button2";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // tabPage5
            // 
            tabPage5.Controls.Add(groupBox14);
            tabPage5.Controls.Add(groupBox10);
            tabPage5.Controls.Add(groupBox9);
            tabPage5.Controls.Add(groupBox8);
            resources.ApplyResources(tabPage5, "tabPage5");
            tabPage5.Name = "tabPage5";
            tabPage5.UseVisualStyleBackColor = true;
            // 
            // groupBox14
            // 
            groupBox14.Controls.Add(label_DecoderType);
            groupBox14.Controls.Add(label46);
            groupBox14.Controls.Add(label45);
            groupBox14.Controls.Add(label_DecoderVer);
            groupBox14.Controls.Add(label16);
            groupBox14.Controls.Add(label_DecoderSoundInfo);
            resources.ApplyResources(groupBox14, "groupBox14");
            groupBox14.Name = "groupBox14";
            groupBox14.TabStop = false;
            // 
            // label_DecoderType
            // 
            resources.ApplyResources(label_DecoderType, "label_DecoderType");
            label_DecoderType.Name = "label_DecoderType";
            // 
            // label46
            // 
            resources.ApplyResources(label46, "label46");
            label46.Name = "label46";
            // 
            // label45
            // 
            resources.ApplyResources(label45, "label45");
            label45.Name = "label45";
            // 
            // label_DecoderVer
            // 
            resources.ApplyResources(label_DecoderVer, "label_DecoderVer");
            label_DecoderVer.Name = "label_DecoderVer";
            // 
            // label16
            // 
            resources.ApplyResources(label16, "label16");
            label16.Name = "label16";
            // 
            // label_DecoderSoundInfo
            // 
            label_DecoderSoundInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            label_DecoderSoundInfo.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(label_DecoderSoundInfo, "label_DecoderSoundInfo");
            label_DecoderSoundInfo.Name = "label_DecoderSoundInfo";
            // 
            // groupBox10
            // 
            groupBox10.Controls.Add(buttonOpenAsDrive);
            resources.ApplyResources(groupBox10, "groupBox10");
            groupBox10.Name = "groupBox10";
            groupBox10.TabStop = false;
            // 
            // buttonOpenAsDrive
            // 
            resources.ApplyResources(buttonOpenAsDrive, "buttonOpenAsDrive");
            buttonOpenAsDrive.Name = "buttonOpenAsDrive";
            buttonOpenAsDrive.UseVisualStyleBackColor = true;
            buttonOpenAsDrive.Click += buttonOpenAsDrive_Click;
            // 
            // groupBox9
            // 
            groupBox9.Controls.Add(cBox_SerialPortName);
            resources.ApplyResources(groupBox9, "groupBox9");
            groupBox9.Name = "groupBox9";
            groupBox9.TabStop = false;
            // 
            // cBox_SerialPortName
            // 
            cBox_SerialPortName.FormattingEnabled = true;
            resources.ApplyResources(cBox_SerialPortName, "cBox_SerialPortName");
            cBox_SerialPortName.Name = "cBox_SerialPortName";
            // 
            // groupBox8
            // 
            groupBox8.Controls.Add(pictureBoxDecoder);
            groupBox8.Controls.Add(buttonDownloadFirmware);
            groupBox8.Controls.Add(cBox_SelectedDecoder);
            groupBox8.Controls.Add(listBox_Firmwares);
            resources.ApplyResources(groupBox8, "groupBox8");
            groupBox8.Name = "groupBox8";
            groupBox8.TabStop = false;
            // 
            // pictureBoxDecoder
            // 
            resources.ApplyResources(pictureBoxDecoder, "pictureBoxDecoder");
            pictureBoxDecoder.Name = "pictureBoxDecoder";
            pictureBoxDecoder.TabStop = false;
            // 
            // buttonDownloadFirmware
            // 
            resources.ApplyResources(buttonDownloadFirmware, "buttonDownloadFirmware");
            buttonDownloadFirmware.Name = "buttonDownloadFirmware";
            buttonDownloadFirmware.UseVisualStyleBackColor = true;
            buttonDownloadFirmware.Click += buttonDownloadFirmware_Click;
            // 
            // cBox_SelectedDecoder
            // 
            cBox_SelectedDecoder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cBox_SelectedDecoder.FormattingEnabled = true;
            cBox_SelectedDecoder.Items.AddRange(new object[] { resources.GetString("cBox_SelectedDecoder.Items"), resources.GetString("cBox_SelectedDecoder.Items1"), resources.GetString("cBox_SelectedDecoder.Items2"), resources.GetString("cBox_SelectedDecoder.Items3") });
            resources.ApplyResources(cBox_SelectedDecoder, "cBox_SelectedDecoder");
            cBox_SelectedDecoder.Name = "cBox_SelectedDecoder";
            cBox_SelectedDecoder.SelectedIndexChanged += comboBox2_SelectedIndexChanged;
            // 
            // listBox_Firmwares
            // 
            listBox_Firmwares.FormattingEnabled = true;
            resources.ApplyResources(listBox_Firmwares, "listBox_Firmwares");
            listBox_Firmwares.Name = "listBox_Firmwares";
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(listBoxConsole);
            tabPage2.Controls.Add(toolStrip2);
            resources.ApplyResources(tabPage2, "tabPage2");
            tabPage2.Name = "tabPage2";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // listBoxConsole
            // 
            listBoxConsole.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(listBoxConsole, "listBoxConsole");
            listBoxConsole.ForeColor = System.Drawing.Color.White;
            listBoxConsole.FormattingEnabled = true;
            listBoxConsole.Name = "listBoxConsole";
            // 
            // toolStrip2
            // 
            toolStrip2.ImageScalingSize = new System.Drawing.Size(24, 24);
            toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { ButtonConsoleClear, toolStripSeparator7, toolStripButton_Debug });
            resources.ApplyResources(toolStrip2, "toolStrip2");
            toolStrip2.Name = "toolStrip2";
            // 
            // ButtonConsoleClear
            // 
            ButtonConsoleClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(ButtonConsoleClear, "ButtonConsoleClear");
            ButtonConsoleClear.Name = "ButtonConsoleClear";
            ButtonConsoleClear.Click += ButtonConsoleClear_Click;
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(toolStripSeparator7, "toolStripSeparator7");
            // 
            // toolStripButton_Debug
            // 
            toolStripButton_Debug.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton_Debug, "toolStripButton_Debug");
            toolStripButton_Debug.Name = "toolStripButton_Debug";
            toolStripButton_Debug.Click += toolStripButton_Debug_Click;
            // 
            // splitterFiles
            // 
            splitterFiles.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(splitterFiles, "splitterFiles");
            splitterFiles.Name = "splitterFiles";
            splitterFiles.TabStop = false;
            // 
            // timerDriveSearch
            // 
            timerDriveSearch.Enabled = true;
            timerDriveSearch.Interval = 2000;
            timerDriveSearch.Tick += timerDriveSearch_Tick;
            // 
            // toolStrip3
            // 
            resources.ApplyResources(toolStrip3, "toolStrip3");
            toolStrip3.ImageScalingSize = new System.Drawing.Size(32, 32);
            toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripButton1, toolStripButton2, toolStripSeparator4, toolStripButton6, toolStripButton4, toolStripSeparator3, toolStripButton5, toolStripSeparator5, toolStripButton3 });
            toolStrip3.Name = "toolStrip3";
            // 
            // toolStripButton1
            // 
            resources.ApplyResources(toolStripButton1, "toolStripButton1");
            toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Click += openProjectToolStripMenuItem_Click;
            // 
            // toolStripButton2
            // 
            resources.ApplyResources(toolStripButton2, "toolStripButton2");
            toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButton2.Name = "toolStripButton2";
            toolStripButton2.Click += overwriteProjectToolStripMenuItem_Click;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripButton6
            // 
            toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton6, "toolStripButton6");
            toolStripButton6.Name = "toolStripButton6";
            toolStripButton6.Click += cVProgrammingToolStripMenuItem_Click;
            // 
            // toolStripButton4
            // 
            resources.ApplyResources(toolStripButton4, "toolStripButton4");
            toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButton4.Name = "toolStripButton4";
            toolStripButton4.Click += exportDirectToolStripMenuItem_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripButton5
            // 
            resources.ApplyResources(toolStripButton5, "toolStripButton5");
            toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButton5.Name = "toolStripButton5";
            toolStripButton5.Click += buttonWavStop_Click;
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(toolStripSeparator5, "toolStripSeparator5");
            // 
            // toolStripButton3
            // 
            resources.ApplyResources(toolStripButton3, "toolStripButton3");
            toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButton3.Name = "toolStripButton3";
            toolStripButton3.Click += settingsSToolStripMenuItem_Click;
            // 
            // imageList1
            // 
            imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            imageList1.Images.SetKeyName(0, "decoder-disconnect-fill.png");
            imageList1.Images.SetKeyName(1, "decoder-connect-fill.png");
            imageList1.Images.SetKeyName(2, "cpu-fill.png");
            imageList1.Images.SetKeyName(3, "decoder-fill.png");
            // 
            // panel2
            // 
            panel2.Controls.Add(listViewFileTree);
            panel2.Controls.Add(splitter3);
            panel2.Controls.Add(listViewFlowTree);
            resources.ApplyResources(panel2, "panel2");
            panel2.Name = "panel2";
            // 
            // splitter3
            // 
            resources.ApplyResources(splitter3, "splitter3");
            splitter3.Name = "splitter3";
            splitter3.TabStop = false;
            // 
            // listViewFlowTree
            // 
            listViewFlowTree.AllowDrop = true;
            listViewFlowTree.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader11, columnHeader12 });
            listViewFlowTree.ContextMenuStrip = contextMenuSoundFlowView;
            resources.ApplyResources(listViewFlowTree, "listViewFlowTree");
            listViewFlowTree.FullRowSelect = true;
            listViewFlowTree.GridLines = true;
            listViewFlowTree.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            listViewFlowTree.HideSelection = false;
            listViewFlowTree.Name = "listViewFlowTree";
            listViewFlowTree.Sorting = System.Windows.Forms.SortOrder.Ascending;
            listViewFlowTree.UseCompatibleStateImageBehavior = false;
            listViewFlowTree.View = System.Windows.Forms.View.Details;
            listViewFlowTree.SelectedIndexChanged += listViewFlowTree_SelectedIndexChanged;
            listViewFlowTree.DragDrop += Form1_DragDrop;
            listViewFlowTree.DragEnter += Form1_DragEnter;
            // 
            // columnHeader11
            // 
            resources.ApplyResources(columnHeader11, "columnHeader11");
            // 
            // columnHeader12
            // 
            resources.ApplyResources(columnHeader12, "columnHeader12");
            // 
            // contextMenuSoundFlowView
            // 
            contextMenuSoundFlowView.ImageScalingSize = new System.Drawing.Size(24, 24);
            contextMenuSoundFlowView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem15, toolStripMenuItem23, toolStripMenuItem_DeleteFlow, toolStripSeparator9, toolStripMenuItem39, toolStripMenuItemSoundFlowExport, toolStripMenuItem25, newSoundFlowToolStripMenuItem });
            contextMenuSoundFlowView.Name = "contextMenuStrip2";
            resources.ApplyResources(contextMenuSoundFlowView, "contextMenuSoundFlowView");
            contextMenuSoundFlowView.Opening += contextMenuSoundFlowView_Opening;
            // 
            // toolStripMenuItem15
            // 
            toolStripMenuItem15.Name = "toolStripMenuItem15";
            resources.ApplyResources(toolStripMenuItem15, "toolStripMenuItem15");
            toolStripMenuItem15.Click += toolStripMenuItem15_Click;
            // 
            // toolStripMenuItem23
            // 
            toolStripMenuItem23.Name = "toolStripMenuItem23";
            resources.ApplyResources(toolStripMenuItem23, "toolStripMenuItem23");
            toolStripMenuItem23.Click += toolStripMenuItem23_Click;
            // 
            // toolStripMenuItem_DeleteFlow
            // 
            toolStripMenuItem_DeleteFlow.Name = "toolStripMenuItem_DeleteFlow";
            resources.ApplyResources(toolStripMenuItem_DeleteFlow, "toolStripMenuItem_DeleteFlow");
            toolStripMenuItem_DeleteFlow.Click += toolStripMenuItem_DeleteFlow_Click;
            // 
            // toolStripSeparator9
            // 
            toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(toolStripSeparator9, "toolStripSeparator9");
            // 
            // toolStripMenuItem39
            // 
            toolStripMenuItem39.Name = "toolStripMenuItem39";
            resources.ApplyResources(toolStripMenuItem39, "toolStripMenuItem39");
            toolStripMenuItem39.Click += addSoundFileToolStripMenuItem_Click;
            // 
            // toolStripMenuItemSoundFlowExport
            // 
            toolStripMenuItemSoundFlowExport.Name = "toolStripMenuItemSoundFlowExport";
            resources.ApplyResources(toolStripMenuItemSoundFlowExport, "toolStripMenuItemSoundFlowExport");
            toolStripMenuItemSoundFlowExport.Click += toolStripMenuItemSoundFlowExport_Click;
            // 
            // toolStripMenuItem25
            // 
            toolStripMenuItem25.Name = "toolStripMenuItem25";
            resources.ApplyResources(toolStripMenuItem25, "toolStripMenuItem25");
            // 
            // newSoundFlowToolStripMenuItem
            // 
            newSoundFlowToolStripMenuItem.Name = "newSoundFlowToolStripMenuItem";
            resources.ApplyResources(newSoundFlowToolStripMenuItem, "newSoundFlowToolStripMenuItem");
            newSoundFlowToolStripMenuItem.Click += addSoundFlowToolStripMenuItem_Click;
            // 
            // Form1
            // 
            AllowDrop = true;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tabControl1);
            Controls.Add(splitterFiles);
            Controls.Add(panel2);
            Controls.Add(toolStrip3);
            Controls.Add(menuStrip1);
            Controls.Add(statusStrip1);
            MainMenuStrip = menuStrip1;
            Name = "Form1";
            FormClosing += Form1_FormClosing;
            Load += Form1_Load;
            Shown += Form1_Shown;
            DragDrop += Form1_DragDrop;
            DragEnter += Form1_DragEnter;
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            tabControl2.ResumeLayout(false);
            tabPageMotor.ResumeLayout(false);
            tabPageMotor.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_BEMFMeasurementGap).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_IGain).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_PGain).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_BEMFGain).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_BEMFCutoff).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_MaxVoltage).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_MidVoltage).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_StartVoltage).EndInit();
            tabPageDrive.ResumeLayout(false);
            tabPageDrive.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownDecTime).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownAccTime).EndInit();
            tabPageSound.ResumeLayout(false);
            tabPageSound.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)trackBar_ToneControl_Tremble).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBar_ToneControl_Bass).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_MasterVolume).EndInit();
            tabPageSpdCurve.ResumeLayout(false);
            tabPageSpdCurve.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_CurvePoint).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureSpeedCurve).EndInit();
            tabPageAddr.ResumeLayout(false);
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_LocAddr).EndInit();
            tabPageAUX.ResumeLayout(false);
            tabPageAUX.PerformLayout();
            tabPage1.ResumeLayout(false);
            groupBox12.ResumeLayout(false);
            groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_SteamHigh).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_SteamLow).EndInit();
            tabPagePulseAssist.ResumeLayout(false);
            groupBox13.ResumeLayout(false);
            groupBox13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_KickAdjust).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_KickStartCnt).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_KickStartVolt).EndInit();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            contextMenuStrip2.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            tabInfor.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            tabFlow.ResumeLayout(false);
            tabFlow.PerformLayout();
            contextMenuStrip1.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            tabEdit.ResumeLayout(false);
            tabPageDEBUG.ResumeLayout(false);
            groupBox11.ResumeLayout(false);
            groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)trackBar_spd_DCCEMU).EndInit();
            groupBox7.ResumeLayout(false);
            tabPage5.ResumeLayout(false);
            groupBox14.ResumeLayout(false);
            groupBox14.PerformLayout();
            groupBox10.ResumeLayout(false);
            groupBox9.ResumeLayout(false);
            groupBox8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBoxDecoder).EndInit();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            toolStrip2.ResumeLayout(false);
            toolStrip2.PerformLayout();
            toolStrip3.ResumeLayout(false);
            toolStrip3.PerformLayout();
            panel2.ResumeLayout(false);
            contextMenuSoundFlowView.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
