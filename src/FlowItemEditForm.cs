/*
 * A dialog for editing one flow item: a command typed or picked in comboBox_Command plus up to
 * three parameters held in flow_parameters slots 1 to 3. Each change to the command text runs
 * ApplyNewCommand. It shows either the plain parameter tab or the if/xif condition tab, loads the
 * current flow_parameters values into that tab's boxes, and sets help and caption text for the
 * command. For some commands it also offers lists of WAV or CSV names from DataList, or the label
 * names given to the constructor. Edits in any box are written straight back into flow_parameters.
 * Values placed in flow_parameters before the command text is set are the ones the controls show.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace OblaRio
{
    public partial class FlowItemEditForm : Form
    {
        /// <summary>
        /// Files whose names feed the WAV and CSV suggestion lists; a null list just yields no
        /// suggestions.
        /// </summary>
        public List<DataFileClass> DataList;
        /// <summary>
        /// Newline separator used both to split the constructor's label string and to split the
        /// file lists built by GetWavFile and GetCsvFile.
        /// </summary>
        string[] del = new string[] { "\n" };

        private string[] cbranches = new string[] {
            "fnc==0", "fnc==1", "spd>0", "spd==0", "spd<0",  "ref==0", "ref>0", "acc>0", "acc<0", "acc>=0", };
        /// <summary>
        /// Five slots, but this form reads and writes only indices 1 to 3: for if/xif, slot 1 is
        /// the whole condition text, slot 2 the true label and slot 3 the false label; for other
        /// commands they are Param1 to Param3.
        /// </summary>
        public string[] flow_parameters = new string[] { "", "", "", "", "" };

        /// <summary>
        /// Label names offered for goto, label, if and xif; filled once in the constructor.
        /// </summary>
        private string[] labels;

        public FlowItemEditForm(List<DataFileClass> inDataList, string inLabels)
        {
            InitializeComponent();
            DataList = inDataList;

            // StringSplitOptions.None keeps empty entries, so "start\nloop\n" gives "start",
            // "loop" and a final empty item that appears in the drop-down lists.
            labels = inLabels.Split(del, System.StringSplitOptions.None);
        }

        private void comboBox_Command_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Collects every DataList name whose extension, compared in lower case, is .wav, each
        /// followed by a newline. For a.wav, b.csv and C.WAV the result is "a.wav\nC.WAV\n", which
        /// callers split into "a.wav", "C.WAV" and an empty last item.
        /// </summary>
        private string GetWavFile()
        {
            string lls = "";
            if (DataList != null)
            {
                foreach (DataFileClass df in DataList)
                {
                    if (System.IO.Path.GetExtension(df.mFileName).ToLower() == ".wav")
                    {
                        lls = lls + df.mFileName + "\n";
                    }
                }
            }

            return lls;
        }

        /// <summary>
        /// Same scan as GetWavFile but keeps only names whose extension is .csv in lower case,
        /// producing a newline-terminated list for the call and date commands.
        /// </summary>
        private string GetCsvFile()
        {
            string lls = "";
            if (DataList != null)
            {
                foreach (DataFileClass df in DataList)
                {
                    if (System.IO.Path.GetExtension(df.mFileName).ToLower() == ".csv")
                    {
                        lls = lls + df.mFileName + "\n";
                    }
                }
            }

            return lls;
        }

        private string GetLabels()
        {
            string lls = "";
            if (DataList != null)
            {
                foreach (DataFileClass df in DataList)
                {
                }
            }

            return lls;
        }


        /// <summary>
        /// Splits a condition such as "ref&gt;=10" into left side, operator and right side. FindOpe
        /// returns "&gt;=", IndexOf finds it at 3, giving "ref", "&gt;=", "10". Spaces are kept as
        /// typed, and text with no operator gives three empty strings.
        /// </summary>
        private string[] ExtractIfCondition(string inTextCondition)
        {
            string[] lls = new string[3] { "", "", "" };

            string ope = FindOpe(inTextCondition);
            if (ope != "")
            {
                // Splits at the first occurrence of the chosen operator; a second copy of it stays
                // inside the right-hand part.
                int k = inTextCondition.IndexOf(ope);
                lls[0] = inTextCondition.Substring(0, k);
                lls[1] = ope;
                lls[2] = inTextCondition.Substring(k + ope.Length);
            }
            else
            {
                lls[0] = "";
                lls[1] = "";
                lls[2] = "";
            }

            return lls;
        }


        /// <summary>
        /// Two-character operators are tested before their one-character prefixes, so "spd&gt;=0"
        /// yields "&gt;=" rather than "&gt;" (which would leave "=0" on the right). The choice
        /// follows this fixed order, not position: "a&lt;b==c" returns "==".
        /// </summary>
        private string FindOpe(string inTextCondition)
        {
            if (inTextCondition.IndexOf("==") >= 0)
                return ("==");
            if (inTextCondition.IndexOf("<=") >= 0)
                return ("<=");
            if (inTextCondition.IndexOf(">=") >= 0)
                return (">=");
            if (inTextCondition.IndexOf("!=") >= 0)
                return ("!=");
            if (inTextCondition.IndexOf("<") >= 0)
                return ("<");
            if (inTextCondition.IndexOf(">") >= 0)
                return (">");
            if (inTextCondition.IndexOf("=") >= 0)
                return ("=");
            return ("");
        }


        /// <summary>
        /// Rebuilds the edit area for a command name. Parameter drop-down lists are cleared so
        /// suggestions from the previous command do not linger, but flow_parameters is not cleared.
        /// Switching from if to goto therefore shows the whole condition text in Param1.
        /// </summary>
        public void ApplyNewCommand(string aText)
        {
            //Param1アイテムのクリア
            comboBox_Param1.Items.Clear();
            comboBox_Param2.Items.Clear();
            comboBox_Param3.Items.Clear();

            // Removing every page and re-inserting only the relevant one leaves a single tab
            // visible; the page objects stay alive in their fields for later re-insertion.
            tabControl1.TabPages.Clear();

            // if and xif share the condition tab; every other command, including unknown text,
            // uses the three plain parameter boxes.
            if (aText == "if" || aText == "xif")
            {
                tabControl1.TabPages.Insert(0, tabPage2);

                string[] lls = ExtractIfCondition(flow_parameters[1]);

                comboBox_if_cond1.Text = lls[0];
                comboBox_if_ope.Text = lls[1];
                comboBox_if_cond2.Text = lls[2];
                comboBox_if_truelabel.Text = flow_parameters[2];
                comboBox_if_falselabel.Text = flow_parameters[3];
                // Rebuilds slot 1 from the three boxes just filled, so it matches what is shown.
                // "spd>0" round-trips unchanged, while text with no operator becomes an empty
                // string in slot 1.
                TextUpdate_ifcondition();
            }
            else
            {
                tabControl1.TabPages.Insert(0, tabPage1);

                comboBox_Param1.Text = flow_parameters[1];
                comboBox_Param2.Text = flow_parameters[2];
                comboBox_Param3.Text = flow_parameters[3];
            }

            // A caption of "-" marks a parameter the command does not use; the Enabled settings
            // after the switch disable the matching box.
            switch (aText)
            {
                case "aux":
                    label_Help.Text = "デコーダ外部へのAUX信号の出力を設定します。";
                    label2.Text = "AUX番号(0,255,1-8)";
                    label3.Text = "AUX操作(0 or 1)";
                    label4.Text = "-";
                    break;
                case "auxs":
                    label_Help.Text = "デコーダ外部へのAUX信号の出力電圧を設定します。";
                    label2.Text = "AUX番号(0,255,1-8)";
                    label3.Text = "AUX出力電圧(0-255)";
                    label4.Text = "-";
                    break;
                case "call":
                    label_Help.Text = "すぐに他のサウンドフローをバックグラウンドでロードします。";
                    label2.Text = "CSVファイル名";
                    label3.Text = "割当ファンクション番号";
                    label4.Text = "-";
                    // The split keeps the trailing empty item, so the list ends with a blank
                    // entry.
                    comboBox_Param1.Items.AddRange(GetCsvFile().Split(del, System.StringSplitOptions.None));
                    break;
                case "cxif":
                    label_Help.Text = "登録されていたxif条件をクリアします。";
                    label2.Text = "-";
                    label3.Text = "-";
                    label4.Text = "-";
                    break;
                case "date":
                    label_Help.Text = "ファンクションが操作されたときに他のサウンドフローをバックグラウンドでロードします。";
                    label2.Text = "CSVファイル名";
                    label3.Text = "割当ファンクション番号";
                    label4.Text = "-";
                    comboBox_Param1.Items.AddRange(GetCsvFile().Split(del, System.StringSplitOptions.None));
                    break;
                case "dirx":
                    label_Help.Text = "進行方向制限です。実質的な進行方向指定コマンドにもなります。進行方向指定の意味は次の通りです。0: 解除, 1: FWD,2: REV";
                    label2.Text = "進行方向指定(0-2)";
                    label3.Text = "-";
                    label4.Text = "-";
                    break;
                case "echo":
                    label_Help.Text = "コメントを入れる時に使います。";
                    label2.Text = "コメント";
                    label3.Text = "-";
                    label4.Text = "-";
                    break;
                case "emg":
                    label_Help.Text = "緊急停止させます。0で解除, 1で緊急停止作動です。減速時間はCV4の1/5の時間で停止します。emg変数も同時に変化します。解除は停止してから行ってください。";
                    label2.Text = "設定";
                    label3.Text = "-";
                    label4.Text = "-";
                    break;
                case "exit":
                    label_Help.Text = "サウンドフローを終了します。";
                    label2.Text = "-";
                    label3.Text = "-";
                    label4.Text = "-";
                    break;
                case "goto":
                    label_Help.Text = "指定ラベルにジャンプします。";
                    label2.Text = "ラベル名";
                    label3.Text = "-";
                    label4.Text = "-";
                    comboBox_Param1.Items.AddRange(labels);
                    break;
                // label2 to label4 are left as the previous command set them, so the Enabled
                // settings below follow that earlier command; those boxes sit on the page removed
                // for if.
                case "if":
                    label_Help.Text = "条件分岐です。式が成立すると、（真）のラベルにジャンプします。成立しないと（偽）のラベルにジャンプします。ラベルを空白にすると、ジャンプせずに次の行に進みます。";

                    comboBox_if_truelabel.Items.Clear();
                    comboBox_if_falselabel.Items.Clear();
                    comboBox_if_truelabel.Items.AddRange(labels);
                    comboBox_if_falselabel.Items.AddRange(labels);
                    // Re-enabled here because the xif branch disables it and the same control is
                    // reused.
                    comboBox_if_falselabel.Enabled = true;
                    break;
                case "let":
                    label_Help.Text = "変数などの式を処理します。";
                    label2.Text = "変数式";
                    label3.Text = "-";
                    label4.Text = "-";
                    break;
                case "label":
                    label_Help.Text = "ラベル";
                    label2.Text = "ラベル名";
                    label3.Text = "-";
                    label4.Text = "-";
                    comboBox_Param1.Items.AddRange(labels);
                    break;
                case "monf":
                    label_Help.Text = "サウンドフロー内に紐づけるファンクション番号を指定します。callやdateの設定を上書きして書き換えます。";
                    label2.Text = "ファンクション番号(0-32)";
                    label3.Text = "-";
                    label4.Text = "-";
                    break;
                case "play":
                    label_Help.Text = "サウンドの再生を行います。再生が終わるまでコマンドを進ませずにウェイトします。";
                    label2.Text = "WAVファイル名";
                    label3.Text = "LOOP";
                    label4.Text = "即再生";

                    comboBox_Param1.Items.AddRange(GetWavFile().Split(del, System.StringSplitOptions.None));
                    break;
                case "pit":
                    label_Help.Text = "サウンドフロー内で再生しているサウンドのピッチを変更します。ピッチを1つ設定すると、その値に設定します。上下限値を設定すると、速度に連動してピッチが変化します。";
                    label2.Text = "ピッチ(直値 or 下限値)";
                    label3.Text = "ピッチ上限";
                    label4.Text = "-";
                    break;
                case "plyx":
                    label_Help.Text = "ウェイト無サウンドの再生";
                    label2.Text = "WAVファイル名";
                    label3.Text = "LOOP";
                    label4.Text = "即再生";
                    comboBox_Param1.Items.AddRange(GetWavFile().Split(del, System.StringSplitOptions.None));
                    break;
                case "ret":
                    label_Help.Text = "先頭に戻ります。";
                    label2.Text = "-";
                    label3.Text = "-";
                    label4.Text = "-";
                    break;
                case "set":
                    label_Help.Text = "変数に値を設定します。";
                    label2.Text = "変数名";
                    label3.Text = "設定する値(0-255)";
                    label4.Text = "-";
                    break;
                case "slim":
                    label_Help.Text = "速度制限を行うことができます。";
                    label2.Text = "速度制限値(0-255)";
                    label3.Text = "-";
                    label4.Text = "-";
                    break;
                case "spdx":
                    label_Help.Text = "速度下限制限です。実質的な速度指定コマンドにもなります。";
                    label2.Text = "速度制限値(0-255)";
                    label3.Text = "-";
                    label4.Text = "-";
                    break;
                case "sply":
                    label_Help.Text = "速度に連動してサウンドを再生します。";
                    label2.Text = "WAVファイル名";
                    label3.Text = "-";
                    label4.Text = "-";
                    comboBox_Param1.Items.AddRange(GetWavFile().Split(del, System.StringSplitOptions.None));
                    break;
                case "stm":
                    label_Help.Text = "蒸気サウンドの再生設定を行います。４種類のサウンドを設定すると動作開始します。";
                    label2.Text = "WAVファイル名";
                    label3.Text = "スロットNo.";
                    label4.Text = "-";

                    comboBox_Param1.Items.AddRange(GetWavFile().Split(del, System.StringSplitOptions.None));
                    // Offers slot numbers 0 to 3 as Param2 choices for the steam sound setting.
                    comboBox_Param2.Items.Add("0");
                    comboBox_Param2.Items.Add("1");
                    comboBox_Param2.Items.Add("2");
                    comboBox_Param2.Items.Add("3");
                    break;
                case "stmc":
                    label_Help.Text = "蒸気サウンドの再生設定をクリアします。";
                    label2.Text = "-";
                    label3.Text = "-";
                    label4.Text = "-";
                    break;
                case "stms":
                    label_Help.Text = "蒸気サウンドの時間設定を行います。設定番号は1が走行開始時,2が最高速度時の蒸気音の間隔時間です。間隔は10000ms～200msの間としてください";
                    label2.Text = "設定番号";
                    label3.Text = "設定時間[ms]";
                    label4.Text = "-";
                    // Setting numbers 1 and 2 are offered; the help text describes 1 as the start
                    // interval and 2 as the top-speed interval.
                    comboBox_Param1.Items.Add("1");
                    comboBox_Param1.Items.Add("2");
                    break;
                case "stmp":
                    label_Help.Text = "蒸気サウンドの再生設定を一時停止・解除します。0で停止解除、1で再生を一時停止となります。";
                    label2.Text = "停止状態";
                    label3.Text = "-";
                    label4.Text = "-";
                    break;
                case "stop":
                    label_Help.Text = "サウンドフロー内で再生しているサウンドを停止します。";
                    label2.Text = "-";
                    label3.Text = "-";
                    label4.Text = "-";
                    break;
                case "vol":
                    label_Help.Text = "サウンドフロー内で再生しているサウンドの音量を調整できます。";
                    label2.Text = "音量(0-255)";
                    label3.Text = "-";
                    label4.Text = "-";
                    break;
                case "volm":
                    label_Help.Text = "デコーダで再生している全サウンドの音量(マスターボリューム)を調整できます。";
                    label2.Text = "音量(0-255)";
                    label3.Text = "-";
                    label4.Text = "-";
                    break;
                case "wait":
                    label_Help.Text = "指定した時間(ミリ秒単位)、待ちます。";
                    label2.Text = "待ち時間(ミリ秒)";
                    label3.Text = "-";
                    label4.Text = "-";
                    break;
                case "wrnd":
                    label_Help.Text = "指定したランダムな時間(ミリ秒単位)、待ちます。下限待ち時間だけ指定すると、0～下限時間だけランダムに待ちます。";
                    label2.Text = "下限待ち時間(ミリ秒)";
                    label3.Text = "上限待ち時間(ミリ秒)";
                    label4.Text = "-";
                    break;
                case "wspd":
                    label_Help.Text = "速度に連動してウェイトします。比例設定0のときは、速度に連動して短くなります。比例設定1のときは、速度に応じて長くなります。";
                    label2.Text = "待ち時間(ミリ秒)";
                    label3.Text = "比例設定(0 or 1)";
                    label4.Text = "オフセット(ミリ秒)";
                    break;
                case "xif":
                    label_Help.Text = "常時監視型if。ウェイト中やサウンド再生中でも常に式の条件が成立するかを監視します。cifで設定をクリアできます。xifを複数置いて、４つの条件まで登録できます。";

                    comboBox_if_truelabel.Items.Clear();
                    comboBox_if_falselabel.Items.Clear();
                    comboBox_if_truelabel.Items.AddRange(labels);
                    // xif takes only a true label: its false-label box is cleared, given no
                    // choices and disabled, but slot 3 keeps any earlier value.
                    comboBox_if_falselabel.Enabled = false;
                    break;
                // Unrecognised text shows generic captions and leaves all three parameter boxes
                // enabled.
                default:
                    label_Help.Text = "-";
                    label2.Text = "Param1";
                    label3.Text = "Param2";
                    label4.Text = "Param3";
                    break;
            }
            comboBox_Param1.Enabled = (label2.Text != "-");
            comboBox_Param2.Enabled = (label3.Text != "-");
            comboBox_Param3.Enabled = (label4.Text != "-");
        }

        private void FlowItemEditForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// TextChanged fires on each keystroke as well as on selection, so typing "play" rebuilds
        /// the form for "p", "pl" and "pla" (all default) before reaching "play".
        /// </summary>
        private void comboBox_Command_TextChanged(object sender, EventArgs e)
        {
            ApplyNewCommand(comboBox_Command.Text);
        }

        /// <summary>
        /// Wired to both SelectedIndexChanged and TextUpdate, so picking from the list and typing
        /// both store the text in slot 1.
        /// </summary>
        private void comboBox_Param1_TextUpdate(object sender, EventArgs e)
        {
            flow_parameters[1] = comboBox_Param1.Text;
        }

        private void comboBox_Param2_TextUpdate(object sender, EventArgs e)
        {
            flow_parameters[2] = comboBox_Param2.Text;

        }

        private void comboBox_Param3_TextUpdate(object sender, EventArgs e)
        {
            flow_parameters[3] = comboBox_Param3.Text;
        }

        /// <summary>
        /// Shared handler for the left box, the operator box and the right box, wired to both their
        /// selection and typing events.
        /// </summary>
        private void comboBox_if_cond1_TextUpdate(object sender, EventArgs e)
        {
            TextUpdate_ifcondition();
        }

        private void TextUpdate_ifcondition()
        {
            // Joined with no separators: "spd", "==" and "0" give "spd==0", and an empty operator
            // box simply runs the two sides together.
            string ls = comboBox_if_cond1.Text + comboBox_if_ope.Text + comboBox_if_cond2.Text;
            flow_parameters[1] = ls;
        }


        /// <summary>
        /// Nothing is copied here: the handlers have already updated flow_parameters, and the
        /// button's DialogResult of OK closes the dialog.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
        }

        private void comboBox_if_ope_SelectionChangeCommitted(object sender, EventArgs e)
        {

        }

        private void comboBox_if_truelabel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Slot 2 holds the true label on the condition tab, the same slot that Param2 uses on
            // the plain tab.
            flow_parameters[2] = comboBox_if_truelabel.Text;
        }

        private void comboBox_if_falselabel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Slot 3 holds the false label, shared with Param3 on the plain tab.
            flow_parameters[3] = comboBox_if_falselabel.Text;
        }
    }
}
