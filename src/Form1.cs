/*
 * Main editor window for a sound-data project and its link to a decoder. The constructor chooses a
 * settings folder, loads settings and applies any saved UI language before the designer code runs.
 * Opening a project reads every zip entry fully into memory as a DataFileClass in mDataList,
 * reading WAV format details where the entry parses. The two list views are then rebuilt from
 * mDataList: .wav entries go to the file tree and .csv entries to the flow tree. ClearProject
 * resets the data, the labels and the CV views before each load. A separate serial exchange asks a
 * matching decoder for its stored sound title, date and notes, and shows them in
 * label_DecoderSoundInfo.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.IO.Compression;
using System.Collections.Generic;
using System.Media;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.Management;
using System.Linq;

namespace OblaRio
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Application-wide parameters. The constructor reads its "LANG" entry, and OpenProjectFile
        /// records each opened path through AddRecentFiles.
        /// </summary>
        private ParamManager gAppSettings;
        private WAVVolumeManager volumeManager;
        private ParamManager gSoundDataSettings;

        /// <summary>
        /// Holds one entry per zip entry of the open project, whatever its type. The list views
        /// show only the .wav and .csv entries, but every entry stays here. ClearProject empties
        /// it.
        /// </summary>
        List<DataFileClass> mDataList;
        List<String> mFlowWavList;
        /// <summary>
        /// -1 means no item is selected. The constructor sets it to -1, and so does OpenProjectFile
        /// after every load.
        /// </summary>
        int mSelectedIndex;
        private String mLastSelectedSoundFlowName;

        private bool gFlag_LoadSoundDataInfo;

        /// <summary>
        /// Decoder link object. ChangeFirmwarStatus reads its FirmVersion and DecoderType to build
        /// the status bar text.
        /// </summary>
        private SmileComm Comm;
        public const string SOUNDINFOFILE = "SoundInfo.txt";                    // サウンド情報ファイル名
        public const string CVDEFAULTFILE = "CVDEFAULT.BIN";                    // CVデフォルト値ファイル名
        public const string WAVVOLUMEFILE = "WAVVOLUME.TXT";                    // 音量設定ファイル名

        private System.Media.SoundPlayer sndplay;

        /// <summary>
        /// The command codes run from 0 to 10 without gaps. 255 stands apart as the error reply
        /// code.
        /// </summary>
        public const int RAMMON_CMD_PING        =  0;           // 接続コマンド
        public const int RAMMON_CMD_RAMREAD     =  1;           // RAM読み出しコマンド
        public const int RAMMON_CMD_RAMWRITE    =  2;           // RAM書き込みコマンド
        public const int RAMMON_CMD_CVREAD      =  3;           // CV読み出しコマンド(リアル？RAM？)
        public const int RAMMON_CMD_CVWRITE     =  4;           // CV書き込みコマンド(リアル？RAM？)
        public const int RAMMON_CMD_FILEWRITE   =  5;           // ファイル書き込みコマンド(USBフラッシュも含む？)
        public const int RAMMON_CMD_DCCPACKET   =  6;           // DCCパケット送信
        public const int RAMMON_CMD_DCCSPEED    =  7;           // DCC速度指令
        public const int RAMMON_CMD_DCCDIR      =  8;           // DCC方向指令
        public const int RAMMON_CMD_DCCFUNC     =  9;           // DCCファンクション指令
        public const int RAMMON_CMD_DCCTURNOUT  = 10;           // DCCポイント指令
        public const int RAMMON_CMD_ERROR       =255;           // エラー応答


        /// <summary>
        /// Set true only when a full reply ending in a "FIN" line arrives within the time limits in
        /// LoadDecoderSoundData. Every failed or timed-out query leaves it false.
        /// </summary>
        Boolean CurrentSound_active;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// LoadDecoderSoundData sets the port's name, speed, handshake lines and encoding again on
        /// every query, so values set earlier are overwritten each time.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem closeCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem informationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem addSoundFlowToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        /// <summary>
        /// Receives only the .wav entries, with columns for size, length, format and volume.
        /// </summary>
        private System.Windows.Forms.ListView listViewFileTree;
        private System.Windows.Forms.ColumnHeader columnFileName;
        private System.Windows.Forms.ColumnHeader columnSize;
        private System.Windows.Forms.ColumnHeader columnLen;
        private System.Windows.Forms.ColumnHeader columnInfo;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabInfor;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label_FileNums;
        private System.Windows.Forms.Label label_SoundDataSize;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabFlow;
        private System.Windows.Forms.ListView listView_SoundFlow;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton buttonAddFlowItem;
        private System.Windows.Forms.ToolStripButton buttonDeleteFlowItem;
        private System.Windows.Forms.TabPage tabEdit;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton buttonDiagnosisFlowItem;
        private System.Windows.Forms.ToolStripButton buttonUpItem;
        private System.Windows.Forms.ToolStripButton buttonDownItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem moveItemUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveItemDownToolStripMenuItem;
        private System.Windows.Forms.Splitter splitterFiles;
        private System.Windows.Forms.Label label_UsageRate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolStripMenuItem toolsTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsSToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBox_DataDescription;
        private System.Windows.Forms.TextBox textBox_DataVer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_DataTitle;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ListBox listBoxConsole;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton ButtonConsoleClear;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPageSpdCurve;
        private System.Windows.Forms.TabPage tabPageSound;
        private System.Windows.Forms.ListView listView_CVlist;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button button_SpdCurveLoad;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TabPage tabPageAddr;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox checkBox_CV29_SpeedStep;
        private System.Windows.Forms.CheckBox checkBox_CV29_RailCom;
        private System.Windows.Forms.CheckBox checkBox_CV29_LongAddr;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.NumericUpDown numericUpDown_LocAddr;
        private System.Windows.Forms.Button button_setToday;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem licenseKeyToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPageDEBUG;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Timer timerDriveSearch;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Msg;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripButton buttonCopyFlowItem;
        private System.Windows.Forms.ToolStripButton buttonPasteFlowItem;
        private System.Windows.Forms.ToolStripMenuItem copyFlowItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteFlowItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton buttonCutSoundFlow;
        private System.Windows.Forms.ToolStripMenuItem cutFlowItemToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.ComboBox cBox_SelectedDecoder;
        private System.Windows.Forms.ListBox listBox_Firmwares;
        private System.Windows.Forms.Button buttonDownloadFirmware;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripLabel LabelEditingSoundFlow;
        private System.Windows.Forms.ToolStripMenuItem uF2ファイルを出力ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem smileSoundデコーダにサウンドを書き込むToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem recentFilesToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPageMotor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_MotorControlMode;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numericUpDown_MaxVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_MidVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartVoltage;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox comboBox_PWMFreq;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.NumericUpDown numericUpDown_MasterVolume;
        private System.Windows.Forms.TabPage tabPageDrive;
        private System.Windows.Forms.Label label_cv_dec_sec;
        private System.Windows.Forms.Label label_cv_acc_sec;
        private System.Windows.Forms.NumericUpDown numericUpDownDecTime;
        private System.Windows.Forms.NumericUpDown numericUpDownAccTime;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numericUpDown_IGain;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.NumericUpDown numericUpDown_PGain;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.NumericUpDown numericUpDown_BEMFGain;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.NumericUpDown numericUpDown_BEMFCutoff;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckBox checkBox_CV29_Rev;
        private System.Windows.Forms.Label label_CVAddrMode;
        private System.Windows.Forms.TabPage tabPageAUX;
        private System.Windows.Forms.ComboBox comboBox_AUX_8;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox comboBox_AUX_7;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.ComboBox comboBox_AUX_6;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox comboBox_AUX_5;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox comboBox_AUX_4;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox comboBox_AUX_3;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox comboBox_AUX_2;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox comboBox_AUX_1;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox comboBox_AUX_Tail;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox comboBox_AUX_Head;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.ComboBox cBox_SerialPortName;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_DecoderPrograOK;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolStripButton_Debug;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Button buttonOpenAsDrive;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.ToolStripButton Button_TestRun;
        private System.Windows.Forms.ToolStripMenuItem overwriteProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAllFlowItemsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importFromSsdxFileToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnVol;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem volumeToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem27;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem18;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem30;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem34;
        private System.Windows.Forms.PictureBox pictureBoxDecoder;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Receives only the .csv entries, with a size column.
        /// </summary>
        private System.Windows.Forms.ListView listViewFlowTree;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ContextMenuStrip contextMenuSoundFlowView;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem23;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_DeleteFlow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem39;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSoundFlowExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripLabel toolStripLabel_FlowErrorCount;
        private System.Windows.Forms.Label label_DecoderVer;
        private System.Windows.Forms.ToolStripMenuItem cVProgrammingToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem24;
        private System.Windows.Forms.ToolStripMenuItem cVListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importFromFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToFileToolStripMenuItem;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.TrackBar trackBar_spd_DCCEMU;
        private System.Windows.Forms.Button button_stop_DCCEMU;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.CheckedListBox checkedListBox_fnc_DCCEMU;
        private System.Windows.Forms.RadioButton radioButton_dirRev_DCCEMU;
        private System.Windows.Forms.RadioButton radioButton_dirFwd_DCCEMU;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem25;
        private System.Windows.Forms.ToolStripMenuItem newSoundFlowToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label_SteamHigh;
        private System.Windows.Forms.Label label__SteamLow;
        private System.Windows.Forms.NumericUpDown numericUpDown_SteamHigh;
        private System.Windows.Forms.NumericUpDown numericUpDown_SteamLow;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TabPage tabPagePulseAssist;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Label label_pulseassist_outputduty;
        private System.Windows.Forms.NumericUpDown numericUpDown_KickAdjust;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.NumericUpDown numericUpDown_KickStartCnt;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.NumericUpDown numericUpDown_KickStartVolt;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox cBox_PowerCut;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// Filled with the title, date and notes lines from the decoder. ChangeFirmwarStatus clears
        /// it, and it reads "Error" after a timed-out query.
        /// </summary>
        private System.Windows.Forms.Label label_DecoderSoundInfo;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TrackBar trackBar_ToneControl_Tremble;
        private System.Windows.Forms.TrackBar trackBar_ToneControl_Bass;
        private System.Windows.Forms.Label label_val_tremble;
        private System.Windows.Forms.Label label_val_bass;
        private System.Windows.Forms.PictureBox pictureSpeedCurve;
        private System.Windows.Forms.Label label_CurvePoint;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurvePoint;
        private System.Windows.Forms.Button button_SpdCurveSave;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.ComboBox comboBox_SpeedCurveEnable;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox checkBox_CV29_Analog;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label_DecoderType;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Button buttonExportMotorCfg;
        private System.Windows.Forms.Button buttonImportMotorCfg;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem28;
        private System.Windows.Forms.ToolStripMenuItem exportMotorSpecificParameterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importMotorSpecificParameterToolStripMenuItem;
        /// <summary>
        /// ClearProject resets it to "- bytes". OpenProjectFile then replaces that with the archive
        /// size and its share of the 15 MB capacity.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolStatusLabel_FileSizeSum;
        private System.Windows.Forms.ToolStripMenuItem replaceToOtherSoundToolStripMenuItem;
        private System.Windows.Forms.NumericUpDown numericUpDown_BEMFMeasurementGap;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.ToolStripMenuItem motorConfigurationToolStripMenuItem;

        /// <summary>
        /// 30 speed-curve points, all starting at zero.
        /// </summary>
        private int[] SpeedCurveTable = new int[30];
        /// <summary>
        /// Starts at -1, which lies outside the table's 0–29 index range.
        /// </summary>
        private int SpeedCurveSelectedPoint = -1;
        /// <summary>
        /// Set to the project path at the start of OpenProjectFile. ClearProject does not reset it,
        /// so the path survives the clear that follows.
        /// </summary>
        private string SavedFileName = "";
        /// <summary>
        /// These three fields hold the values after the DATATITLE, DATAVER and DATADESCRIPTION
        /// prefixes of the decoder's reply. LoadDecoderSoundData empties them before each query.
        /// </summary>
        private string CurrentSound_title = "";
        private string CurrentSound_date = "";
        private string CurrentSound_notes = "";

        /// <summary>
        /// Builds the form state before the controls exist. It picks the settings folder, creates
        /// the data lists and managers, loads settings.xml and applies the stored UI culture, and
        /// only then calls InitializeComponent.
        /// </summary>
        public Form1()
        {
            // 所定のフォルダーの場合は設定ファイルの読み込みフォルダを変更
            string config_path = Application.StartupPath + "\\config";
            // When no "config" subfolder exists beside the executable, settings.xml is read from
            // the executable's own folder instead.
            if(!System.IO.Directory.Exists(config_path)) config_path= System.Windows.Forms.Application.StartupPath;

            mDataList = new List<DataFileClass>();

            mFlowWavList = new List<String>();
            // The flow list and the selection index start empty, so no item is selected until the
            // user picks one.
            mSelectedIndex = -1;

            gAppSettings = new ParamManager();
            gSoundDataSettings = new ParamManager();
            volumeManager = new WAVVolumeManager();            

            Comm = new SmileComm();

            // スピードカーブテーブルを初期化
            for (int i = 0; i < SpeedCurveTable.Length; i++)
            {
                SpeedCurveTable[i] = 0;
            }

            // Settings are read before the culture check below, because that check depends on the
            // "LANG" parameter.
            ReadXMLSetting(config_path + "\\settings.xml");

            // get recent selected language and set.
            if (this.gAppSettings.GetParam("LANG") != "")
            {
                // The culture is changed before InitializeComponent runs, so any culture-specific
                // resources that the designer code loads follow the chosen language. An empty
                // "LANG" keeps the system UI culture.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(this.gAppSettings.GetParam("LANG"));
            }

            //
            // Windows フォーム デザイナーのサポートに必要です。
            //
            InitializeComponent();
        }

        /// <summary>
        /// Sets the window caption to the given name, then " - ", then a fixed program label.
        /// Opening "demo.zip" puts "demo.zip - " at the front of the caption.
        /// </summary>
        private void ChangeTitle(String inOpenProjectFile)
        {
            // Change Form Text
            this.Text = inOpenProjectFile + " - " + "DSSP 20240215";
        }

        /// <summary>
        /// Shows "Unknown decoder/firmware" when Comm.FirmVersion is empty. Otherwise it shows the
        /// decoder type and firmware version joined by " - ". It also clears the decoder sound info
        /// label so earlier sound info does not stay on screen.
        /// </summary>
        private void ChangeFirmwarStatus()
        {
            // Undef デコーダ(new, 3 so on)であったとしてもバージョン情報が取れないことが多いので注意

            if (this.Comm.FirmVersion == "")
            {
                toolStripStatusLabel2.Text = "Unknown decoder/firmware";
            }
            else
            {
                toolStripStatusLabel2.Text = this.Comm.DecoderType + " - " + this.Comm.FirmVersion;
            }

            // サウンド情報表示をクリアする
            label_DecoderSoundInfo.Text = "";
        }

        // デコーダ上のサウンドデータ情報を取得・表示する(対応デコーダのみ)
        private void LoadDecoderSoundData()
        {
            // bef_time stores a TickCount start point for the 2-second limits. timeout records
            // whether either waiting loop ran out of time.
            int bef_time;
            bool timeout = false;

            // Each port entry carries name, vid and pid strings. The FindAll on the next line
            // keeps only ports whose vendor ID equals "2E8A" and whose product ID equals "1005",
            // compared as exact, case-sensitive strings.
            var m_ports = GetSerialPorts();

            // デコーダ通信用のポートを探す
            var decoderPorts = m_ports.FindAll(c => { return ((c.vid.Equals("2E8A") && (c.pid.Equals("1005")))); });

            // With no matching port the method returns without touching any field or label. With
            // several matches only the first one is queried.
            if (decoderPorts.Count > 0)
            {
                // The port is closed before PortName is changed, because SerialPort does not allow
                // its port name to be set while it is open.
                if (serialPort1.IsOpen)
                {
                    serialPort1.Close();
                }
                serialPort1.BaudRate = 115200;
                serialPort1.PortName = decoderPorts[0].name;
                serialPort1.DtrEnable = true;
                serialPort1.RtsEnable = true;
                serialPort1.Parity = System.IO.Ports.Parity.None;
                // UTF-8 applies both to the command written and to the lines read back with
                // ReadLine.
                serialPort1.Encoding = Encoding.UTF8;

                // The state is reset before any I/O, so an exception during open or write returns
                // with CurrentSound_active false and all three texts empty.
                CurrentSound_active = false;
                CurrentSound_title = "";
                CurrentSound_date = "";
                CurrentSound_notes = "";

                try
                {
                    // After opening, the code waits 100 ms and then sends the query command
                    // terminated by CR LF. Any exception in these steps closes the port and
                    // returns, and the label keeps its earlier text.
                    serialPort1.Open();
                    System.Threading.Thread.Sleep(100);
                    serialPort1.Write("getsndinf()\r\n");
                }
                catch
                {
                    serialPort1.Close();
                    return;
                }

                // Waits up to 2000 ms for the first reply byte. Thread.Sleep(0) only gives up the
                // rest of the time slice, so the loop keeps polling. With default unchecked
                // arithmetic, the TickCount subtraction gives the right elapsed time even when
                // TickCount wraps.
                bef_time = System.Environment.TickCount;
                try
                {
                    while (serialPort1.BytesToRead == 0)
                    {
                        if (System.Environment.TickCount - bef_time > 2 * 1000)
                        {
                            timeout = true;
                            break;
                        }
                        System.Threading.Thread.Sleep(0);
                    }
                }
                catch
                {
                    serialPort1.Close();
                    return;
                }
                // Runs only when the first byte arrived in time. Otherwise the else branch below
                // shows "Error".
                if (timeout == false)
                {
                    List<string> comlist = new List<string>();


                    // The clock restarts here, so the second 2-second limit counts from the first
                    // reply byte, not from when the command was sent.
                    bef_time = System.Environment.TickCount;
                    int cnt = 0;
                    // Reading stops at a line beginning with "FIN", or after 2 seconds from the
                    // first reply byte; a reply that pauses between lines is waited for.
                    while (true)
                    {
                        // When no data is waiting, the loop keeps polling until the limit is
                        // reached. It does not call ReadLine, which would block while the buffer
                        // is empty.
                        if (serialPort1.BytesToRead == 0)
                        {
                            if (System.Environment.TickCount - bef_time > 2 * 1000)
                            {
                                timeout = true;
                                break;
                            }
                            System.Threading.Thread.Sleep(0);
                            continue;
                        }
                        // ReadLine returns text up to the port's NewLine sequence. The Trim below
                        // removes a leftover "\r" and surrounding spaces before the line is
                        // stored.
                        string s = serialPort1.ReadLine();

                        comlist.Add(s.Trim());
                        cnt++;
                        // The "FIN" line is added to comlist before the loop exits. The check uses
                        // the untrimmed line, so "FIN" must be the very first characters received
                        // on that line.
                        if (s.IndexOf("FIN") == 0)
                        {
                            break;
                        }
                        if (System.Environment.TickCount - bef_time > 2 * 1000)
                        {
                            timeout = true;
                            break;
                        }

                    }
                    // Lines are parsed only when the reply ended with "FIN" before the time limit.
                    // A timeout in the middle of the reply discards every line already read.
                    if (timeout == false)
                    {
                        // info collects one "label : value" line for each recognised tag, in the
                        // order the decoder sent them. Untagged lines are ignored.
                        string info = "";
                        // ちゃんとバージョン付きで帰ってきている時だけ反映
                        for (int i = 0; i < comlist.Count; i++)
                        {
                            // IndexOf(...) == 0 means the line starts with the tag. Math.Min keeps
                            // Substring inside the string, so a line that is only the tag gives an
                            // empty value instead of throwing.
                            if (comlist[i].IndexOf("DATATITLE") == 0)
                            {
                                // Offset 10 skips the nine-character "DATATITLE" prefix plus one
                                // separator character; a bare prefix gives an empty value.
                                CurrentSound_title = comlist[i].Substring(Math.Min(10, comlist[i].Length));
                                info = info + "Title : " + CurrentSound_title + "\r\n";
                            }
                            else if (comlist[i].IndexOf("DATAVER") == 0)
                            {
                                // Offset 8 covers the seven-character "DATAVER" plus one
                                // separator. For example, "DATAVER 1.2" gives "1.2".
                                CurrentSound_date = comlist[i].Substring(Math.Min(8, comlist[i].Length));
                                info = info + "Date : " + CurrentSound_date + "\r\n";
                            }
                            else if (comlist[i].IndexOf("DATADESCRIPTION") == 0)
                            {
                                // Offset 16 covers the fifteen-character "DATADESCRIPTION" plus
                                // one separator.
                                CurrentSound_notes = comlist[i].Substring(Math.Min(16, comlist[i].Length));
                                info = info + "Notes : " + CurrentSound_notes + "\r\n";
                            }
                        }
                        // A complete reply with no tagged lines still marks the sound info active,
                        // with an empty label.
                        label_DecoderSoundInfo.Text = info;
                        CurrentSound_active = true;
                    }
                    else
                    {
                        // The reply began but did not end with "FIN" within 2 s of its first byte.
                        label_DecoderSoundInfo.Text = "Error";
                        CurrentSound_active = false;
                    }
                }
                else
                {
                    // No byte arrived within 2 s of sending the command.
                    label_DecoderSoundInfo.Text = "Error";
                    CurrentSound_active = false;
                    System.Console.WriteLine("Serial Timeout");
                }
                // The port is closed after both outcomes, so it is free for the next query.
                serialPort1.Close();
            }
        }

        // プロジェクトの内容をすべてクリアする
        private void ClearProject()
        {
            // The list views are cleared together with mDataList, which keeps the rows and the
            // data in step.
            listViewFileTree.Items.Clear();
            listViewFlowTree.Items.Clear();
            listView_SoundFlow.Items.Clear();
            mDataList.Clear();
            mLastSelectedSoundFlowName = "";

            // This refreshes the status bar from Comm and also empties the decoder sound info
            // label.
            ChangeFirmwarStatus();
            toolStatusLabel_FileSizeSum.Text = "- bytes";

            textBox_DataTitle.Text = "";
            textBox_DataVer.Text = "";
            textBox_DataDescription.Text = "";

            ChangeTitle("NewProject");

            // ClearCVList, SetCVListAsDefault and UpdateCVEditors run in this order, so the
            // editors are refreshed only after the CV list has been reset.
            ClearCVList();
            SetCVListAsDefault();
            UpdateCVEditors();

            // These summaries are recomputed over the now-empty mDataList.
            GetFileSizeAll();
            GetCVDataInfo();
            clearSpeedCurve();
        }

        /// <summary>
        /// Closing the form this way runs the form's usual close sequence, the same as the window's
        /// close button.
        /// </summary>
        private void closeCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // プロジェクトファイル(zip)を開いてデータリストに読み込む
        private void OpenProjectFile(String inProjectFileName)
        {
            // The path is stored, and added to the recent files, before the file is opened. This
            // happens even if opening then fails.
            SavedFileName = inProjectFileName;
            this.gAppSettings.AddRecentFiles(inProjectFileName);

            // The clear happens before reading, so entries from the previous project never mix
            // with the new ones.
            ClearProject();

            // The archive is opened read-only. The using block closes the file stream once every
            // entry has been copied into memory.
            using (FileStream fs = File.Open(inProjectFileName, FileMode.Open, FileAccess.Read))
            {
                // 容量 15MB に対する使用率を表示
                toolStatusLabel_FileSizeSum.Text = fs.Length.ToString("#,0") + " bytes (" + ((float)fs.Length / 15728640.0).ToString("P0") + ")";

                // Entry names that are not flagged as UTF-8 are decoded as Shift_JIS. leaveOpen is
                // false, so disposing the archive also releases fs.
                ZipArchive archive = new ZipArchive(fs, ZipArchiveMode.Read, false, Encoding.GetEncoding("shift_jis"));

                listViewFileTree.Items.Clear();
                // Every entry is copied into mDataList whatever its extension. Filtering happens
                // only later, when the list views are filled.
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    AddFileListViewItem(entry);
                }
                // The archive can be disposed here because each entry's bytes already sit in its
                // own DataFileClass memory stream.
                archive.Dispose();
            }

            listViewFileTree.Sort();
            listViewFlowTree.Sort();

            // These run over the freshly filled mDataList, before the list views are rebuilt.
            GetFileSizeAll();
            GetSoundDataInfo();
            GetCVDataInfo();
            // The volume column built later comes from each file's mVolume. AddFileListViewItem
            // sets it to 100 when the entry is loaded.
            GetVolumeData();

            // Only the file name, without its folder, goes into the title.
            ChangeTitle(Path.GetFileName(inProjectFileName));
            // The rebuild is what puts rows into the views. AddFileListViewItem only fills
            // mDataList.
            UpdateAllFileListView();

            // The selection is reset, because indexes into the old project's rows are no longer
            // valid.
            mSelectedIndex = -1;
        }

        // zipエントリをデータリストに追加する
        private void AddFileListViewItem(ZipArchiveEntry inEntry)
        {
            // Copies one zip entry into a new DataFileClass and, when the entry is a .wav that
            // parses, records its format fields. The item is appended to mDataList in every case.
            DataFileClass file = new DataFileClass();

            using (Stream st = inEntry.Open())
            {
                // The whole decompressed entry is copied into memory, so nothing later depends on
                // the archive staying open.
                st.CopyTo(file.mMemory);
            }
            // The stream is rewound after the copy, so later readers of mMemory start from the
            // first byte.
            file.mMemory.Position = 0;

            file.mFileName = inEntry.Name;
            // The size is the uncompressed length, not the compressed size stored in the zip.
            file.mFileSize = (int)file.mMemory.Length;
            // Every loaded file starts at 100% volume.
            file.mVolume = 100;

            // The extension is compared in lower case, as listing does, so ".WAV" names are parsed
            // for format details too.
            if (Path.GetExtension(inEntry.FullName).ToLower() == ".wav")
            {
                WaveFileCheck wav = new WaveFileCheck();

                // The parser reads a separate copy, so its reads do not move mMemory's position.
                Stream wavStream = new MemoryStream();
                wavStream.Write(file.mMemory.ToArray(), 0, (int)file.mMemory.Length);
                wavStream.Seek(0, SeekOrigin.Begin);

                // The format fields and mFileType "wav" are set only when LoadFromStream succeeds.
                if (wav.LoadFromStream(wavStream))
                {
                    file.mWavLength = wav.Length;
                    file.mWavChannel = wav.Channels;
                    file.mWavBit = wav.BitResolution;
                    file.mWavSampleRate = wav.Frequency;
                    file.mWavBlockSize = wav.BlockSize;
                    file.mWavDataSize = wav.DataSize;
                    file.mFileType = "wav";
                }
                else
                {
                    // A .wav that fails to parse is only logged to the console list. It is still
                    // added to mDataList with its format fields unset, and it still gets a row in
                    // the file tree, because listing goes by extension.
                    listBoxConsole.Items.Add("Unknown WAV file: [" + inEntry.FullName + "]");
                }
            }

            // Entries of any type are kept, so the project keeps every file of the archive even
            // though only some are shown.
            mDataList.Add(file);
        }

        // ファイル情報をリストビューに追加する(wav, csvのみ)
        private void AddFileListView(DataFileClass inFile)
        {
            // The extension is lower-cased, so "A.WAV" and "a.wav" are listed the same way. Any
            // other extension returns without adding a row.
            string ext = Path.GetExtension(inFile.mFileName).ToLower();
            if (ext != ".wav" && ext != ".csv")
            {
                return;
            }

            ListViewItem item = new ListViewItem();
            item.Text = inFile.mFileName;

            if (ext == ".wav")
            {
                // The size comes from the in-memory length and uses grouping, so 1234567 shows as
                // "1,234,567" under a culture that uses commas.
                item.SubItems.Add(inFile.mMemory.Length.ToString("#,0"));
                item.SubItems.Add(inFile.mWavLength.ToString("#,0"));
                // A channel count of 1 (WaveFileCheck's stereo) shows as Stereo; 0 shows as Mono.
                item.SubItems.Add(inFile.mWavSampleRate.ToString() + "Hz, " + inFile.mWavBit.ToString() + "bit, " + (inFile.mWavChannel == 1 ? "Stereo" : "Mono"));
                // The volume column shows mVolume followed by "%", for example "100%".
                item.SubItems.Add(inFile.mVolume.ToString() + "%");
                listViewFileTree.Items.Add(item);
                // The return keeps a .wav from also reaching the .csv branch.
                return;
            }

            if (ext == ".csv")
            {
                // Flow rows carry only the name and the size column.
                item.SubItems.Add(inFile.mMemory.Length.ToString("#,0"));
                listViewFlowTree.Items.Add(item);
            }
        }

        // データリストの内容でリストビューを作り直す
        private void UpdateAllFileListView()
        {
            // Both views are emptied first, so calling this again never adds duplicate rows.
            listViewFileTree.Items.Clear();
            listViewFlowTree.Items.Clear();

            // Rows are added in mDataList order, which is the order of the entries in the archive.
            for (int i = 0; i < mDataList.Count; i++)
            {
                AddFileListView(mDataList[i]);
            }

            // The final order comes from each list view's own sort settings, not from the archive
            // order.
            listViewFileTree.Sort();
            listViewFlowTree.Sort();
        }
    }
}
