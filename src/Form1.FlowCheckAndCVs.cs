/*
 * Validates a sound flow list and manages a table of 256 CVs shown in a list view, along with
 * device polling and clipboard copying. checkSoundFlow walks every row of listView_SoundFlow. It
 * checks file arguments against mDataList and jump targets through SearchLabel, colors each row
 * and writes errors to listBoxConsole. CV values live as text in column 2 of listView_CVlist, with
 * row n-1 holding CV n. Both load paths call ClearCVList to rebuild the rows first and finish with
 * UpdateCVEditors, which copies the values into the editor controls. The save paths clamp values
 * to 0..255, and a timer tick moves Comm between three detection states.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace OblaRio
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Validates every row of listView_SoundFlow against the flow file selected in
        /// listViewFlowTree. Column 1 holds the command and columns 2 to 4 its arguments. File
        /// commands go through SearchFileName, goto and if through SearchLabel, and set through
        /// DSCommon.CheckSFValueName. Any other command must be known to
        /// DSCommon.GetCommand_JPName. Failed rows turn red and usually add a console line. Rows
        /// that pass a file, goto or if check get their stripe color back. inMessageShow only
        /// controls the summary dialog; the toolbar error label is updated either way.
        /// </summary>
        private void checkSoundFlow(bool inMessageShow)
        {
            // Counts failed checks, not rows, so an "if" whose two labels are both missing adds 2.
            int errorCount = 0;
            // The first selected tree item's column 0 text is resolved through GetFileListIndex. A
            // negative index keeps this name, which then appears in the console messages.
            string flowFileName = "UNKNOWN";
            if (listViewFlowTree.SelectedItems.Count > 0)
            {
                int fileListIndex = GetFileListIndex(listViewFlowTree.SelectedItems[0].SubItems[0].Text);
                if (fileListIndex >= 0)
                {
                    flowFileName = mDataList[fileListIndex].mFileName;
                }
            }
            else
            {
                // With nothing selected in the flow tree the check ends here, leaving row colors,
                // the console and the error label untouched.
                return;
            }
            // Row index i is also the position reported in every console message, counted from 0.
            for (int i = 0; i < listView_SoundFlow.Items.Count; i++)
            {
                // The command is compared below exactly as shown, without trimming; only the
                // unknown-command lookup at the end trims it.
                string command = listView_SoundFlow.Items[i].SubItems[1].Text;
                string param1 = "";
                string param2 = "";
                // Rows may have only the command column. When the argument is missing, param1 stays
                // empty, so the file lookup below fails rather than throwing; param2 likewise holds
                // the first label of an "if".
                if (listView_SoundFlow.Items[i].SubItems.Count > 2)
                {
                    param1 = listView_SoundFlow.Items[i].SubItems[2].Text;
                }
                if (listView_SoundFlow.Items[i].SubItems.Count > 3)
                {
                    param2 = listView_SoundFlow.Items[i].SubItems[3].Text;
                }
                // These five commands all take a file name as their first argument. It must equal
                // an mFileName in mDataList exactly, including case.
                if (command == "play" || command == "sply" || command == "plyx" || command == "call" || command == "date")
                {
                    if (SearchFileName(param1))
                    {
                        // Restoring the stripe color also clears red left on the row by an earlier
                        // check.
                        SetFlowItemBackColor(i);
                        continue;
                    }
                    listView_SoundFlow.Items[i].BackColor = Color.Red;
                    // The message prefix depends on mSelectedIndex rather than on flowFileName, so
                    // the generic "Unknown file" text is used whenever it is negative.
                    if (mSelectedIndex >= 0)
                    {
                        // For example, a missing "horn.wav" in the third row of flow "main" logs
                        // "Error101 (main:2): <horn.wav> is not found in this flow."
                        listBoxConsole.Items.Add("Error101 (" + flowFileName + ":" + i + "): <" + param1 + "> is not found in this flow.");
                    }
                    else
                    {
                        listBoxConsole.Items.Add("Error101 (Unknown file:" + i + "): <" + param1 + "> is not found in this flow.");
                    }
                    errorCount++;
                }
                else if (command == "goto")
                {
                    if (SearchLabel(param1))
                    {
                        SetFlowItemBackColor(i);
                        continue;
                    }
                    // When mSelectedIndex is negative the row is still marked red and counted, but
                    // no console line is written.
                    listView_SoundFlow.Items[i].BackColor = Color.Red;
                    if (mSelectedIndex >= 0)
                    {
                        listBoxConsole.Items.Add("Error102 (" + flowFileName + ":" + i + "): Label <" + param1 + "> is not found in this flow.");
                    }
                    errorCount++;
                }
                else if (command == "if")
                {
                    // An "if" names its first jump label in column 3, which is why param2 is
                    // searched rather than param1.
                    if (SearchLabel(param2))
                    {
                        SetFlowItemBackColor(i);
                    }
                    else
                    {
                        listView_SoundFlow.Items[i].BackColor = Color.Red;
                        if (mSelectedIndex >= 0)
                        {
                            listBoxConsole.Items.Add("Error102 (" + flowFileName + ":" + i + "): Label <" + param2 + "> is not found in this flow.");
                        }
                        errorCount++;
                    }
                    // Rows with no fifth column have no second label, so only the first label's
                    // result applies.
                    if (listView_SoundFlow.Items[i].SubItems.Count <= 4)
                    {
                        continue;
                    }
                    // An empty second label counts as "no branch" and is not an error. The row keeps
                    // the red marking when the first label failed just above.
                    if (listView_SoundFlow.Items[i].SubItems[4].Text == "" || SearchLabel(listView_SoundFlow.Items[i].SubItems[4].Text))
                    {
                        if (listView_SoundFlow.Items[i].BackColor != Color.Red)
                            SetFlowItemBackColor(i);
                        continue;
                    }
                    listView_SoundFlow.Items[i].BackColor = Color.Red;
                    // This console line is written whatever mSelectedIndex holds, unlike the
                    // message for the first label.
                    listBoxConsole.Items.Add("Error102 (" + flowFileName + ":" + i + "): Label <" + listView_SoundFlow.Items[i].SubItems[4].Text + "> is not found in this flow.");
                    errorCount++;
                }
                else if (command == "set")
                {
                    // Only a failure changes the row; a passing "set" row keeps its current back
                    // color.
                    if (!DSCommon.CheckSFValueName(param1))
                    {
                        listView_SoundFlow.Items[i].BackColor = Color.Red;
                        logError(i, 200, "[" + param1 + "] is not available.");
                        errorCount++;
                    }
                }
                else if (DSCommon.GetCommand_JPName(command.Trim()) == "")
                {
                    // Reached for every command not handled above. An empty name from
                    // DSCommon.GetCommand_JPName marks it unknown, and a known command is left
                    // with its current color.
                    listView_SoundFlow.Items[i].BackColor = Color.Red;
                    listBoxConsole.Items.Add("Error103 (" + flowFileName + ":" + i + "): Command <" + listView_SoundFlow.Items[i].SubItems[1].Text + "> is UNKNOWN.");
                    errorCount++;
                }
            }
            if (inMessageShow)
            {
                if (errorCount == 0)
                {
                    MessageBox.Show("No error found.", "No error found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(errorCount + " error found. Check console tab.", "Error found", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            if (errorCount == 0)
            {
                toolStripLabel_FlowErrorCount.Text = "No Errors.";
                toolStripLabel_FlowErrorCount.ForeColor = Color.Transparent;
            }
            else
            {
                // For example, three failed checks show "!!!Found 3 Errors." in red.
                toolStripLabel_FlowErrorCount.Text = "!!!Found " + errorCount + " Errors.";
                toolStripLabel_FlowErrorCount.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Stripes the flow list by row position: even indexes get AliceBlue and odd ones White, so
        /// row 0 is AliceBlue and row 3 White. checkSoundFlow uses it to undo red error marking.
        /// The index must be a valid row.
        /// </summary>
        public void SetFlowItemBackColor(int aItemIndex)
        {
            if (aItemIndex % 2 == 0)
            {
                listView_SoundFlow.Items[aItemIndex].BackColor = Color.AliceBlue;
            }
            else
            {
                listView_SoundFlow.Items[aItemIndex].BackColor = Color.White;
            }
        }

        /// <summary>
        /// Scans mDataList in order with exact, case-sensitive string equality and stops at the
        /// first match.
        /// </summary>
        public bool SearchFileName(string inFileName)
        {
            int foundIndex = -1;
            for (int i = 0; i < mDataList.Count; i++)
            {
                if (mDataList[i].mFileName == inFileName)
                {
                    foundIndex = i;
                    break;
                }
            }
            return foundIndex >= 0;
        }

        /// <summary>
        /// Scans the whole flow and does not stop at the first match. A "label" row without a name
        /// matches nothing.
        /// </summary>
        public bool SearchLabel(string inLabelName)
        {
            int foundIndex = -1;
            for (int i = 0; i < listView_SoundFlow.Items.Count; i++)
            {
                // The command test comes first and the column-count test guards the read of column
                // 2, so a "label" row without a name is skipped without an exception.
                if (listView_SoundFlow.Items[i].SubItems[1].Text == "label" && listView_SoundFlow.Items[i].SubItems.Count > 2 && listView_SoundFlow.Items[i].SubItems[2].Text == inLabelName)
                {
                    foundIndex = i;
                }
            }
            return foundIndex >= 0;
        }

        private void ButtonConsoleClear_Click(object sender, EventArgs e)
        {
            // Only the console list is cleared. Flow row colors and the toolbar error count stay
            // as the last check left them.
            listBoxConsole.Items.Clear();
        }

        /// <summary>
        /// Runs each time the file tree's context menu opens. The volume item is enabled only when
        /// the selected item maps to an mDataList entry with a .wav extension. ToLower makes
        /// "Horn.WAV" qualify, while any other extension or an unmatched item disables it.
        /// </summary>
        private void contextMenuStrip2_Opening(object sender, CancelEventArgs e)
        {
            if (listViewFileTree.SelectedItems.Count > 0)
            {
                int fileListIndex = GetFileListIndex(listViewFileTree.SelectedItems[0].SubItems[0].Text);
                if (listViewFileTree.SelectedItems.Count == 0 || fileListIndex < 0)
                {
                    volumeToolStripMenuItem1.Enabled = false;
                }
                else if (Path.GetExtension(mDataList[fileListIndex].mFileName).ToLower() == ".wav")
                {
                    volumeToolStripMenuItem1.Enabled = true;
                }
                else
                {
                    volumeToolStripMenuItem1.Enabled = false;
                }
            }
            else
            {
                volumeToolStripMenuItem1.Enabled = false;
            }
        }

        /// <summary>
        /// Repairs two pairs of CVs as they are loaded. CV118 and CV119 fall back to 30 when 0 or
        /// above 40, and CV196 and CV197 fall back to 16 when 0 or above 32. Every other CV passes
        /// through unchanged. For example, CV118 read as 41 gives 30 and as 25 stays 25, while
        /// CV197 read as 0 gives 16.
        /// </summary>
        private int CVValueCheck(int inCVNo, int inCVVal)
        {
            int result = inCVVal;
            if (inCVNo == 118 || inCVNo == 119)
            {
                if (result == 0 || result > 40)
                {
                    result = 30;
                }
            }
            else if (inCVNo == 196 || inCVNo == 197)
            {
                if (result == 0 || result > 32)
                {
                    result = 16;
                }
            }
            return result;
        }

        /// <summary>
        /// Replaces the whole CV table from a binary file whose byte k holds CV k+1, then refreshes
        /// the editor controls. ClearCVList must run first because it creates the 256 rows indexed
        /// below. Bytes past the 256th are ignored, and FileMode.Open throws if the file does not
        /// exist.
        /// </summary>
        private void LoadCVDataFromFile(string inFileName)
        {
            ClearCVList();
            using (FileStream fileStream = new FileStream(inFileName, FileMode.Open, FileAccess.Read))
            {
                for (int i = 0; i < 256; i++)
                {
                    // ReadByte returns -1 past the end of a short file. Such a CV is taken as 0, as
                    // ClearCVList left it, and CVValueCheck may still replace it.
                    int cvVal = Math.Max(fileStream.ReadByte(), 0);
                    // The CV number passed is i + 1, so byte 117 is checked as CV118.
                    listView_CVlist.Items[i].SubItems[2].Text = CVValueCheck(i + 1, cvVal).ToString();
                }
            }
            UpdateCVEditors();
        }

        /// <summary>
        /// Performs the same load as LoadCVDataFromFile but reads 256 bytes from the stream's
        /// current position. The caller keeps ownership, and the stream is not closed here.
        /// </summary>
        private void LoadCVData(Stream inStream)
        {
            ClearCVList();
            for (int i = 0; i < 256; i++)
            {
                int cvVal = Math.Max(inStream.ReadByte(), 0);
                listView_CVlist.Items[i].SubItems[2].Text = CVValueCheck(i + 1, cvVal).ToString();
            }
            UpdateCVEditors();
        }

        /// <summary>
        /// Fills a caller-supplied buffer with the CV table shifted by one: CV n goes to outBuf[n],
        /// and outBuf[0] stays 0 after Array.Clear. The buffer therefore needs one more byte than
        /// the list has rows, 257 for 256 rows. Rows without a value column write 0, and
        /// non-numeric value text makes int.Parse throw.
        /// </summary>
        private void SaveCVDataBuf(byte[] outBuf)
        {
            Array.Clear(outBuf, 0, outBuf.Length);
            for (int i = 0; i < listView_CVlist.Items.Count; i++)
            {
                int cvVal = 0;
                if (listView_CVlist.Items[i].SubItems.Count >= 3)
                {
                    cvVal = int.Parse(listView_CVlist.Items[i].SubItems[2].Text);
                    // Values are clamped to 0..255 before the cast to byte. The cast
                    // alone would wrap, for example turning 300 into 44.
                    if (cvVal > 255)
                    {
                        cvVal = 255;
                    }
                    else if (cvVal < 0)
                    {
                        cvVal = 0;
                    }
                }
                outBuf[i + 1] = (byte)cvVal;
            }
        }

        /// <summary>
        /// Writes one CSV line per CV with the number, the clamped value and the quoted name. For
        /// example, CV1 with value 3 becomes CV1,3,"Short Address" followed by CR LF. The whole
        /// text is built in memory and then written in one call, replacing any existing file.
        /// Encoding.UTF8 makes the writer emit a byte-order mark first.
        /// </summary>
        private void SaveCVDataCSV(string inFileName)
        {
            string csvText = "";
            for (int i = 0; i < listView_CVlist.Items.Count; i++)
            {
                int cvVal = 0;
                // The CV number comes from the row position, not from the row's column 0 text.
                csvText = csvText + "CV" + (i + 1);
                if (listView_CVlist.Items[i].SubItems.Count >= 3)
                {
                    cvVal = int.Parse(listView_CVlist.Items[i].SubItems[2].Text);
                    if (cvVal > 255)
                    {
                        cvVal = 255;
                    }
                    else if (cvVal < 0)
                    {
                        cvVal = 0;
                    }
                }
                csvText = csvText + "," + cvVal + ",\"" + listView_CVlist.Items[i].SubItems[1].Text + "\"\r\n";
            }
            StreamWriter streamWriter = new StreamWriter(inFileName, append: false, System.Text.Encoding.UTF8);
            streamWriter.Write(csvText);
            streamWriter.Close();
        }

        /// <summary>
        /// Writes the table as raw bytes with CV1 first and no leading byte, which is the layout
        /// LoadCVDataFromFile reads back. SetLength(0) drops old content, so the stream must
        /// support seeking and writing. 256 rows give a 256-byte file, with values clamped to
        /// 0..255 as in SaveCVDataBuf.
        /// </summary>
        private void SaveCVData(Stream outpStream)
        {
            outpStream.SetLength(0L);
            for (int i = 0; i < listView_CVlist.Items.Count; i++)
            {
                int cvVal = 0;
                if (listView_CVlist.Items[i].SubItems.Count >= 3)
                {
                    cvVal = int.Parse(listView_CVlist.Items[i].SubItems[2].Text);
                    if (cvVal > 255)
                    {
                        cvVal = 255;
                    }
                    else if (cvVal < 0)
                    {
                        cvVal = 0;
                    }
                }
                outpStream.WriteByte((byte)cvVal);
            }
        }

        /// <summary>
        /// Returns the numeric value of a 1-based CV number, or 0 when the number lies outside the
        /// list. With 256 rows, CV0 and CV257 both give 0. The value text must parse as an integer,
        /// or int.Parse throws.
        /// </summary>
        private int GetCVValueFromList(int inCVNo)
        {
            int result = 0;
            int itemIndex = inCVNo - 1;
            if (itemIndex < listView_CVlist.Items.Count && itemIndex >= 0)
            {
                result = int.Parse(listView_CVlist.Items[itemIndex].SubItems[2].Text);
            }
            return result;
        }

        /// <summary>
        /// Stores a value for a 1-based CV number and ignores numbers outside the list without an
        /// error. The value is stored as given, without CVValueCheck or the save-time clamping.
        /// </summary>
        private void SetCVValueFromList(int inCVNo, int inCVVal)
        {
            int itemIndex = inCVNo - 1;
            if (itemIndex < listView_CVlist.Items.Count && itemIndex >= 0)
            {
                listView_CVlist.Items[itemIndex].SubItems[2].Text = inCVVal.ToString();
            }
        }

        /// <summary>
        /// Rebuilds the list as 256 rows and zeroes SpeedCurveTable. Every row gets three columns:
        /// the "CVn" label, the name from GetCVName and the value "0". All other methods here read
        /// the value from column index 2 and map row n-1 to CV n.
        /// </summary>
        private void ClearCVList()
        {
            listView_CVlist.Items.Clear();
            for (int i = 0; i < SpeedCurveTable.Length; i++)
            {
                SpeedCurveTable[i] = 0;
            }
            for (int j = 0; j < 256; j++)
            {
                ListViewItem listViewItem = new ListViewItem();
                listViewItem.Text = "CV" + (j + 1);
                listViewItem.SubItems.Add(GetCVName(j + 1));
                listViewItem.SubItems.Add("0");
                listView_CVlist.Items.Add(listViewItem);
            }
        }

        /// <summary>
        /// Maps a CV number to the display name shown in column 1. Numbers without a case, such as
        /// 21, 22 or 105, get "Unknown", while 52 and 53 have cases that return an empty string.
        /// Besides the list, only the CSV export uses these names.
        /// </summary>
        private string GetCVName(int inCVNo)
        {
            string result = "";
            switch (inCVNo)
            {
                case 1:
                    result = "Short Address";
                    break;
                case 2:
                    result = "開始電圧";
                    break;
                case 3:
                    result = "加速時間";
                    break;
                case 4:
                    result = "減速時間";
                    break;
                case 5:
                    result = "最大電圧";
                    break;
                case 6:
                    result = "中間電圧";
                    break;
                case 7:
                    result = "Manufacturer Version Number";
                    break;
                case 8:
                    result = "Manufacturer ID Number";
                    break;
                case 9:
                    result = "PWM Frequency";
                    break;
                case 10:
                    result = "BEMF Feedback Cutout";
                    break;
                case 11:
                    result = "Packet Time Out";
                    break;
                case 12:
                    result = "Power Source Conversion";
                    break;
                case 13:
                    result = "Alternate Mode Function Status F1 - F8";
                    break;
                case 14:
                    result = "Alternate Mode Function 2 Status FL, F9-F12";
                    break;
                case 15:
                    result = "Decoder Lock 1";
                    break;
                case 16:
                    result = "Decoder Lock 2";
                    break;
                case 17:
                    result = "ロングアドレスMSB";
                    break;
                case 18:
                    result = "ロングアドレスLSB";
                    break;
                case 19:
                    result = "Consist Address";
                    break;
                case 20:
                    result = "Reserved by NMRA";
                    break;
                case 23:
                    result = "Acceleration Adjustment";
                    break;
                case 24:
                    result = "Deceleration Adjustment";
                    break;
                case 25:
                    result = "Speed Table/Mid-range Cab Speed Step";
                    break;
                case 26:
                    result = "Reserved by NMRA";
                    break;
                case 27:
                    result = "デコーダ自動停止設定";
                    break;
                case 28:
                    result = "BiDi(RailCom)通信設定";
                    break;
                case 29:
                    result = "設定";
                    break;
                case 30:
                    result = "エラー情報";
                    break;
                case 52:
                    result = "";
                    break;
                case 53:
                    result = "";
                    break;
                case 54:
                    result = "BEMF電圧係数";
                    break;
                case 55:
                    result = "モータ制御PI Pゲイン";
                    break;
                case 56:
                    result = "モータ制御PI Iゲイン";
                    break;
                case 57:
                    result = "蒸気 低速時間隔";
                    break;
                case 58:
                    result = "蒸気 高速時間隔";
                    break;
                case 62:
                    result = "省エネ電力カット";
                    break;
                case 63:
                    result = "Master Volume";
                    break;
                case 64:
                    result = "パルスアシスト時間";
                    break;
                case 65:
                    result = "パルスアシスト電圧";
                    break;
                case 66:
                    result = "FowardTrim";
                    break;
                case 67:
                    result = "スピードテーブル1";
                    break;
                case 68:
                    result = "スピードテーブル2";
                    break;
                case 69:
                    result = "スピードテーブル3";
                    break;
                case 70:
                    result = "スピードテーブル4";
                    break;
                case 71:
                    result = "スピードテーブル5";
                    break;
                case 72:
                    result = "スピードテーブル6";
                    break;
                case 73:
                    result = "スピードテーブル7";
                    break;
                case 74:
                    result = "スピードテーブル8";
                    break;
                case 75:
                    result = "スピードテーブル9";
                    break;
                case 76:
                    result = "スピードテーブル10";
                    break;
                case 77:
                    result = "スピードテーブル11";
                    break;
                case 78:
                    result = "スピードテーブル12";
                    break;
                case 79:
                    result = "スピードテーブル13";
                    break;
                case 80:
                    result = "スピードテーブル14";
                    break;
                case 81:
                    result = "スピードテーブル15";
                    break;
                case 82:
                    result = "スピードテーブル16";
                    break;
                case 83:
                    result = "スピードテーブル17";
                    break;
                case 84:
                    result = "スピードテーブル18";
                    break;
                case 85:
                    result = "スピードテーブル19";
                    break;
                case 86:
                    result = "スピードテーブル20";
                    break;
                case 87:
                    result = "スピードテーブル21";
                    break;
                case 88:
                    result = "スピードテーブル22";
                    break;
                case 89:
                    result = "スピードテーブル23";
                    break;
                case 90:
                    result = "スピードテーブル24";
                    break;
                case 91:
                    result = "スピードテーブル25";
                    break;
                case 92:
                    result = "スピードテーブル26";
                    break;
                case 93:
                    result = "スピードテーブル27";
                    break;
                case 94:
                    result = "スピードテーブル28";
                    break;
                case 95:
                    result = "ReverseTrim";
                    break;
                case 96:
                    result = "Reserved by NMRA";
                    break;
                case 97:
                    result = "Reserved by NMRA";
                    break;
                case 98:
                    result = "Reserved by NMRA";
                    break;
                case 99:
                    result = "Reserved by NMRA";
                    break;
                case 100:
                    result = "Reserved by NMRA";
                    break;
                case 101:
                    result = "Reserved by NMRA";
                    break;
                case 102:
                    result = "Reserved by NMRA";
                    break;
                case 103:
                    result = "Reserved by NMRA";
                    break;
                case 104:
                    result = "Reserved by NMRA";
                    break;
                case 118:
                    result = "BEMF Measurement Gap";
                    break;
                case 154:
                    result = "User Sound Vol";
                    break;
                case 155:
                    result = "SoundCV1";
                    break;
                case 156:
                    result = "SoundCV2";
                    break;
                case 157:
                    result = "SoundCV3";
                    break;
                case 158:
                    result = "SoundCV4";
                    break;
                case 159:
                    result = "SoundCV5";
                    break;
                case 160:
                    result = "SoundCV6";
                    break;
                case 161:
                    result = "SoundCV7";
                    break;
                case 162:
                    result = "SoundCV8";
                    break;
                case 163:
                    result = "SoundCV9";
                    break;
                case 164:
                    result = "SoundCV10";
                    break;
                case 165:
                    result = "SoundCV11";
                    break;
                case 166:
                    result = "SoundCV12";
                    break;
                case 167:
                    result = "SoundCV13";
                    break;
                case 168:
                    result = "SoundCV14";
                    break;
                case 169:
                    result = "SoundCV15";
                    break;
                case 170:
                    result = "SoundCV16";
                    break;
                case 185:
                    result = "Output: HeadLight";
                    break;
                case 186:
                    result = "Output: TailLight";
                    break;
                case 187:
                    result = "Output: AUX1";
                    break;
                case 188:
                    result = "Output: AUX2";
                    break;
                case 189:
                    result = "Output: AUX3";
                    break;
                case 190:
                    result = "Output: AUX4";
                    break;
                case 191:
                    result = "Output: AUX5";
                    break;
                case 192:
                    result = "Output: AUX6";
                    break;
                case 193:
                    result = "Output: AUX7";
                    break;
                case 194:
                    result = "Output: AUX8";
                    break;
                case 195:
                    result = "Config: reserved";
                    break;
                case 196:
                    result = "ToneControl: Bass";
                    break;
                case 197:
                    result = "ToneControl: Tremble";
                    break;
                case 198:
                    result = "Config: reserved";
                    break;
                case 199:
                    result = "Config: reserved";
                    break;
                case 200:
                    result = "Config: reserved";
                    break;
                case 201:
                    result = "Config: reserved";
                    break;
                case 202:
                    result = "Config: reserved";
                    break;
                case 203:
                    result = "Config: reserved";
                    break;
                case 204:
                    result = "Config: reserved";
                    break;
                case 205:
                    result = "Config: reserved";
                    break;
                case 206:
                    result = "Config: reserved";
                    break;
                default:
                    result = "Unknown";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Loads a CV binary chosen by the user; cancelling the dialog leaves the table unchanged.
        /// Errors while opening or reading the file are not caught here.
        /// </summary>
        private void buttonImportCVBin_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.CheckFileExists = true;
            openFileDialog.Filter = "CV binary file(*.bin)|*.bin|All files(*.*)|*.*";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                LoadCVDataFromFile(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// The export format follows the typed extension, compared case-insensitively. .csv goes to
        /// SaveCVDataCSV and .bin to SaveCVData through a new or truncated file. Any other
        /// extension, which the All files filter allows, writes nothing.
        /// </summary>
        private void buttonExportCVBin_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.CheckFileExists = false;
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.Filter = "CV binary file(*.bin)|*.bin|CV csv file(*.csv)|*.csv|All files(*.*)|*.*";
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (Path.GetExtension(saveFileDialog.FileName).ToLower() == ".csv")
            {
                SaveCVDataCSV(saveFileDialog.FileName);
            }
            else if (Path.GetExtension(saveFileDialog.FileName).ToLower() == ".bin")
            {
                using (FileStream outpStream = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write))
                {
                    SaveCVData(outpStream);
                }
            }
        }

        /// <summary>
        /// Edits the selected CV through FormInputDlg, prefilled with its current value, and passes
        /// row index plus one to UpdateCVItem as the CV number. An empty entry or a cancel keeps
        /// the old value, and non-numeric text makes int.Parse throw. No range check applies, so
        /// 300 is stored as typed and only clamped to 255 when saved. The editor controls are not
        /// refreshed here.
        /// </summary>
        private void listView_CVlist_DoubleClick(object sender, EventArgs e)
        {
            if (listView_CVlist.SelectedItems.Count <= 0 || listView_CVlist.SelectedItems[0].Index == -1)
            {
                return;
            }
            FormInputDlg formInputDlg = new FormInputDlg();
            formInputDlg.Text = "CV value edit";
            formInputDlg.label_Input.Text = listView_CVlist.SelectedItems[0].SubItems[0].Text + ": Enter new value";
            formInputDlg.textBox1.Text = listView_CVlist.SelectedItems[0].SubItems[2].Text;
            if (formInputDlg.ShowDialog() == DialogResult.OK)
            {
                string inputText = formInputDlg.textBox1.Text;
                if (inputText != "")
                {
                    UpdateCVItem(listView_CVlist.SelectedItems[0].Index + 1, int.Parse(inputText));
                }
            }
        }

        /// <summary>
        /// Writes the value text for a 1-based CV number without a bounds check, so inCVNo must lie
        /// between 1 and the row count.
        /// </summary>
        private void UpdateCVItem(int inCVNo, int inCVValue)
        {
            listView_CVlist.Items[inCVNo - 1].SubItems[2].Text = inCVValue.ToString();
        }

        /// <summary>
        /// Clamps inValue to inMin..inMax. For example, MinMax(2, 3, 40) gives 3 and MinMax(50, 3,
        /// 40) gives 40.
        /// </summary>
        private int MinMax(int inValue, int inMin, int inMax)
        {
            int result = inValue;
            if (inValue < inMin)
            {
                result = inMin;
            }
            else if (inValue > inMax)
            {
                result = inMax;
            }
            return result;
        }

        /// <summary>
        /// Copies the CV table into the editor controls, with each row index equal to the CV number
        /// minus one, so Items[1] is CV2. An empty list returns at once. Otherwise rows up to index
        /// 196 are read, so a partly filled list throws. Setting a NumericUpDown Value or a
        /// ComboBox SelectedIndex outside the control's range throws, so loaded values must suit
        /// each control; only the BEMF gap and tone values are clamped first.
        /// </summary>
        private void UpdateCVEditors()
        {
            if (listView_CVlist.Items.Count == 0)
            {
                return;
            }
            numericUpDown_StartVoltage.Value = int.Parse(listView_CVlist.Items[1].SubItems[2].Text);
            numericUpDown_MidVoltage.Value = int.Parse(listView_CVlist.Items[5].SubItems[2].Text);
            numericUpDown_MaxVoltage.Value = int.Parse(listView_CVlist.Items[4].SubItems[2].Text);
            // Row 8 is CV9, and its value is used directly as the PWM frequency list index.
            comboBox_PWMFreq.SelectedIndex = int.Parse(listView_CVlist.Items[8].SubItems[2].Text);
            numericUpDown_MasterVolume.Value = int.Parse(listView_CVlist.Items[62].SubItems[2].Text);
            numericUpDownAccTime.Value = int.Parse(listView_CVlist.Items[2].SubItems[2].Text);
            numericUpDownDecTime.Value = int.Parse(listView_CVlist.Items[3].SubItems[2].Text);
            numericUpDown_BEMFCutoff.Value = int.Parse(listView_CVlist.Items[9].SubItems[2].Text);
            numericUpDown_BEMFGain.Value = int.Parse(listView_CVlist.Items[53].SubItems[2].Text);
            // CVValueCheck has already replaced 0 and values above 40 on load; MinMax also raises
            // 1 and 2 to 3.
            numericUpDown_BEMFMeasurementGap.Value = MinMax(int.Parse(listView_CVlist.Items[117].SubItems[2].Text), 3, 40);
            // CV65 holds the kick voltage (0–255). Both CV65 and CV64 are read before any of
            // these controls is set, since each control's handler writes them.
            int kickVolt = int.Parse(listView_CVlist.Items[64].SubItems[2].Text);
            int kickBits = int.Parse(listView_CVlist.Items[63].SubItems[2].Text);
            numericUpDown_KickStartVolt.Value = kickVolt;
            // The low five bits of CV64 give the kick count and the top three bits the adjustment.
            numericUpDown_KickStartCnt.Value = kickBits & 0x1F;
            // A count of 0 forces the adjustment to 0, whatever the upper bits hold.
            if ((kickBits & 0x1F) == 0)
            {
                numericUpDown_KickAdjust.Value = 0m;
            }
            else
            {
                // For example, CV64 = 165 is binary 10100101, so the count is 5 and 165 >> 5 is 5,
                // which gives +1. An upper field of 0, or a value above 255 that yields a field
                // above 7, matches no case and leaves the control's previous value.
                switch (kickBits >> 5)
                {
                    case 1:
                        numericUpDown_KickAdjust.Value = -3m;
                        break;
                    case 2:
                        numericUpDown_KickAdjust.Value = -2m;
                        break;
                    case 3:
                        numericUpDown_KickAdjust.Value = -1m;
                        break;
                    case 4:
                        numericUpDown_KickAdjust.Value = 0m;
                        break;
                    case 5:
                        numericUpDown_KickAdjust.Value = 1m;
                        break;
                    case 6:
                        numericUpDown_KickAdjust.Value = 2m;
                        break;
                    case 7:
                        numericUpDown_KickAdjust.Value = 3m;
                        break;
                }
            }
            // Any value other than the exact text "0" selects index 1.
            cBox_PowerCut.SelectedIndex = (listView_CVlist.Items[61].SubItems[2].Text != "0") ? 1 : 0;
            numericUpDown_PGain.Value = int.Parse(listView_CVlist.Items[54].SubItems[2].Text);
            numericUpDown_IGain.Value = int.Parse(listView_CVlist.Items[55].SubItems[2].Text);
            // Rows 66 to 93 hold CV67 to CV94 and fill SpeedCurveTable[0..27]. The curve is drawn
            // only after the whole table is filled.
            for (int i = 0; i < 28; i++)
            {
                SpeedCurveTable[i] = int.Parse(listView_CVlist.Items[66 + i].SubItems[2].Text);
            }
            DrawSpeedCurve();
            // Rows 184 to 193 are CV185 to CV194, and each value is used directly as a combo box
            // index.
            comboBox_AUX_Head.SelectedIndex = int.Parse(listView_CVlist.Items[184].SubItems[2].Text);
            comboBox_AUX_Tail.SelectedIndex = int.Parse(listView_CVlist.Items[185].SubItems[2].Text);
            comboBox_AUX_1.SelectedIndex = int.Parse(listView_CVlist.Items[186].SubItems[2].Text);
            comboBox_AUX_2.SelectedIndex = int.Parse(listView_CVlist.Items[187].SubItems[2].Text);
            comboBox_AUX_3.SelectedIndex = int.Parse(listView_CVlist.Items[188].SubItems[2].Text);
            comboBox_AUX_4.SelectedIndex = int.Parse(listView_CVlist.Items[189].SubItems[2].Text);
            comboBox_AUX_5.SelectedIndex = int.Parse(listView_CVlist.Items[190].SubItems[2].Text);
            comboBox_AUX_6.SelectedIndex = int.Parse(listView_CVlist.Items[191].SubItems[2].Text);
            comboBox_AUX_7.SelectedIndex = int.Parse(listView_CVlist.Items[192].SubItems[2].Text);
            comboBox_AUX_8.SelectedIndex = int.Parse(listView_CVlist.Items[193].SubItems[2].Text);
            // The track bars accept 1–32. Out-of-range tone values are clamped here, so a CV of 40
            // shows as 32.
            trackBar_ToneControl_Tremble.Value = Math.Min(Math.Max(int.Parse(listView_CVlist.Items[196].SubItems[2].Text), 1), 32);
            trackBar_ToneControl_Bass.Value = Math.Min(Math.Max(int.Parse(listView_CVlist.Items[195].SubItems[2].Text), 1), 32);
            // CV29 bits: 0 is reverse, 1 is speed steps, 2 is analog mode, 3 is RailCom, 4 is the
            // speed curve and 5 is the long address.
            int cv29 = int.Parse(listView_CVlist.Items[28].SubItems[2].Text);
            comboBox_SpeedCurveEnable.SelectedIndex = (((cv29 >> 4) & 1) == 1) ? 1 : 0;
            checkBox_CV29_LongAddr.Checked = ((cv29 >> 5) & 1) == 1;
            checkBox_CV29_RailCom.Checked = ((cv29 >> 3) & 1) == 1;
            checkBox_CV29_Analog.Checked = ((cv29 >> 2) & 1) == 1;
            checkBox_CV29_SpeedStep.Checked = ((cv29 >> 1) & 1) == 1;
            checkBox_CV29_Rev.Checked = (cv29 & 1) == 1;
            // The checkbox has just been set from bit 5 of CV29, so CV29 decides which address
            // source is shown.
            if (checkBox_CV29_LongAddr.Checked)
            {
                // The long address is the low six bits of CV17 times 256 plus CV18. For example,
                // CV17 = 196 and CV18 = 210 give 196 & 0x3F = 4, so 4 times 256 plus 210 is 1234.
                numericUpDown_LocAddr.Value = (int.Parse(listView_CVlist.Items[16].SubItems[2].Text) & 0x3F) * 256 + int.Parse(listView_CVlist.Items[17].SubItems[2].Text);
            }
            else
            {
                numericUpDown_LocAddr.Value = int.Parse(listView_CVlist.Items[0].SubItems[2].Text);
            }
            // Runs last, after every editor holds its new value.
            checkMotorControlMode();
        }

        private void button_setToday_Click(object sender, EventArgs e)
        {
            // Fills the data version box with today's date as a four-digit year, month and day
            // separated by dots.
            textBox_DataVer.Text = DateTime.Today.ToString("yyyy.MM.dd");
        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {
        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Polls for the decoder on each timer tick and moves Comm between None, FoundDrive and
        /// FoundSerial. A drive counts as the device when it is removable, has INFO_UF2.TXT and
        /// INDEX.HTM in its root and carries the volume label tested below. If several drives
        /// match, the last one listed wins.
        /// </summary>
        private void timerDriveSearch_Tick(object sender, EventArgs e)
        {
            string[] logicalDrives = Directory.GetLogicalDrives();
            string foundDrive = "";
            foreach (string path in logicalDrives)
            {
                // path is a root such as "E:\", so its first character names the drive, and path
                // plus a file name points into the root.
                DriveInfo driveInfo = new DriveInfo(path.Substring(0, 1));
                // The && order means the volume label is read only for removable drives that hold
                // both files.
                if (driveInfo.DriveType == DriveType.Removable && File.Exists(path + "INFO_UF2.TXT") && File.Exists(path + "INDEX.HTM") && driveInfo.VolumeLabel == "RPI-RP2")
                {
                    foundDrive = path;
                }
            }
            switch (Comm.GetState())
            {
                // From None, a found drive takes priority over a serial device. SearchSerialRP2040
                // is probed only when no drive matched, and CommunicateWithRP2040 runs when
                // entering FoundSerial.
                case SmileComm.DecoderState.None:
                    if (foundDrive != "")
                    {
                        toolStripStatusLabel_Msg.Text = "Found Device at " + foundDrive;
                        Comm.ChangeState(SmileComm.DecoderState.FoundDrive);
                        toolStripStatusLabel_DecoderPrograOK.Image = OblaRio.Properties.Resources.decoder_fill;
                    }
                    else if (SearchSerialRP2040())
                    {
                        toolStripStatusLabel_Msg.Text = "Found Device on SerialPort";
                        if (Comm.GetState() != SmileComm.DecoderState.FoundSerial)
                        {
                            Comm.ChangeState(SmileComm.DecoderState.FoundSerial);
                            CommunicateWithRP2040();
                            toolStripStatusLabel_DecoderPrograOK.Image = OblaRio.Properties.Resources.decoder_connect_fill;
                        }
                    }
                    else
                    {
                        toolStripStatusLabel_DecoderPrograOK.Image = OblaRio.Properties.Resources.decoder_disconnect_fill;
                    }
                    break;
                // A drive appearing during a serial connection drops the state back to None, and
                // the next tick moves it to FoundDrive. Losing the serial device also clears the
                // firmware status.
                case SmileComm.DecoderState.FoundSerial:
                    if (foundDrive != "")
                    {
                        Comm.ChangeState(SmileComm.DecoderState.None);
                        toolStripStatusLabel_DecoderPrograOK.Image = OblaRio.Properties.Resources.decoder_fill;
                    }
                    else if (!SearchSerialRP2040())
                    {
                        toolStripStatusLabel_Msg.Text = "Not Found Device";
                        Comm.ChangeState(SmileComm.DecoderState.None);
                        ClearFirmwareStatus();
                        toolStripStatusLabel_DecoderPrograOK.Image = OblaRio.Properties.Resources.decoder_disconnect_fill;
                    }
                    break;
                // The state stays FoundDrive while the drive is present, and no serial probe is
                // made in this state.
                case SmileComm.DecoderState.FoundDrive:
                    if (foundDrive == "")
                    {
                        toolStripStatusLabel_Msg.Text = "Not Found Device";
                        Comm.ChangeState(SmileComm.DecoderState.None);
                        ClearFirmwareStatus();
                        toolStripStatusLabel_DecoderPrograOK.Image = OblaRio.Properties.Resources.decoder_disconnect_fill;
                    }
                    break;
            }
            // The flag is cleared before loading, so the next tick does not load again. When
            // PROGRAM.AUTOPROGRAMWHENNOSOUND is on, the current sound is active with empty title,
            // date and notes, and SavedFileName is set, the export handler runs with this tick's
            // sender and arguments.
            if (gFlag_LoadSoundDataInfo)
            {
                gFlag_LoadSoundDataInfo = false;
                LoadDecoderSoundData();
                if (gAppSettings.GetParamBool("PROGRAM.AUTOPROGRAMWHENNOSOUND") && CurrentSound_active && CurrentSound_title == "" && CurrentSound_date == "" && CurrentSound_notes == "" && SavedFileName != "")
                {
                    exportDirectToolStripMenuItem_Click(sender, e);
                }
            }
        }

        private void label_UsageRate_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the selected flow rows to the clipboard as text. A fixed header line comes first,
        /// then one line per selected row with the command and its parameters joined by commas,
        /// skipping column 0. For example, a row with "play" and "a.wav" gives play,a.wav followed
        /// by CR LF. With no selection only the header is copied.
        /// </summary>
        private void buttonCopyFlowItem_Click(object sender, EventArgs e)
        {
            string clipText = "EVVIFEN,SOUNDLOW,SMILESOUND\r\n";
            if (listView_SoundFlow.SelectedItems.Count > 0)
            {
                for (int i = 0; i < listView_SoundFlow.SelectedItems.Count; i++)
                {
                    string lineText = "";
                    // j starts at 1 to skip column 0, and a short row simply gives fewer fields.
                    for (int j = 1; j < listView_SoundFlow.SelectedItems[i].SubItems.Count; j++)
                    {
                        if (lineText.Length > 0)
                        {
                            lineText += ",";
                        }
                        lineText += listView_SoundFlow.SelectedItems[i].SubItems[j].Text;
                    }
                    lineText += "\r\n";
                    clipText += lineText;
                }
            }
            Clipboard.SetDataObject(clipText);
        }
    }
}
