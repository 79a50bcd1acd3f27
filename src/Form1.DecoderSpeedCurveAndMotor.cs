/*
 * Identifies a decoder over USB serial, sends it text commands, and runs the form's 28-point speed
 * curve editor, motor configuration files, CV programming dialog and sound-file replacement. The
 * shared store is listView_CVlist, where row n-1 holds CV n in its third column. Curve editing,
 * motor import and export, and the CV dialog all read or write those rows, and SpeedCurveTable
 * mirrors rows 66 to 93. Each serial call opens serialPort1, writes one line and collects reply
 * lines until one starts with "FIN", then closes the port again. Comm carries the identified port,
 * type and firmware version to the rest of the form, and UpdateCVEditors refreshes the controls
 * after bulk changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Threading;

using System.Management;

using System.IO.Compression;

namespace OblaRio
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Sends "who()" to the first port whose vid string is "2E8A" and pid "1005", parses the
        /// reply and fills the labels, the decoder combo box and Comm. Returns false when no such
        /// port exists or it could not be opened. Once the port is open it returns true even if the
        /// reply timed out, so the result tells only that the port was reached.
        /// </summary>
        private bool CommunicateWithRP2040()
        {
            List<ComPort> portnames = GetSerialPorts();

            ComPort lastport = portnames.FindLast(delegate (ComPort c)
            {
                return c.vid.Equals("2E8A") && c.pid.Equals("1005");
            });

            // When several ports match, only portlist[0] is used.
            List<ComPort> portlist = portnames.FindAll(delegate (ComPort c)
            {
                return c.vid.Equals("2E8A") && c.pid.Equals("1005");
            });

            if (portlist.Count > 0)
            {
                // An open port is closed first because SerialPort refuses a PortName change while
                // open.
                if (serialPort1.IsOpen == true)
                {
                    serialPort1.Close();
                }

                serialPort1.BaudRate = 115200;
                serialPort1.PortName = portlist[0].name;
                serialPort1.DtrEnable = true;
                serialPort1.RtsEnable = true;
                serialPort1.Parity = Parity.None;

                // An Open or Write failure is swallowed here, and the IsOpen check below turns a
                // failed open into a false return. There is a 100 ms pause between opening and
                // writing.
                try
                {
                    serialPort1.Open();
                    System.Threading.Thread.Sleep(100);
                    serialPort1.Write("who()\r\n");
                }
                catch
                {
                }

                // First wait: up to 2000 ms from here for any byte to arrive, polling with
                // Sleep(0). If no byte arrives, iTimeout is set and parsing is skipped.
                int tick = Environment.TickCount;
                bool iTimeout = false;
                // Runs at most once: a port that failed to open clears Comm and the labels and
                // returns false.
                while (serialPort1.IsOpen == false)
                {
                    ClearFirmwareStatus();
                    return false;
                }
                while (serialPort1.BytesToRead == 0)
                {
                    if (Environment.TickCount - tick > 2000)
                    {
                        iTimeout = true;
                        break;
                    }
                    Thread.Sleep(0);
                }
                if (!iTimeout)
                {
                    List<string> msglist = new List<string>();
                    // The clock restarts so the reply gets its own 2000 ms. The limit is checked
                    // only between lines, because a single ReadLine waits for its newline under
                    // the port's own ReadTimeout.
                    tick = Environment.TickCount;
                    int idx = 0;
                    // A reply may arrive in bursts, so a momentarily empty input buffer is waited
                    // on until "FIN" arrives or the 2000 ms below run out.
                    while (!iTimeout)
                    {
                        if (serialPort1.BytesToRead == 0)
                        {
                            iTimeout = Environment.TickCount - tick > 2000;
                            continue;
                        }
                        string aText = serialPort1.ReadLine();

                        msglist.Add(aText.Trim());
                        idx++;
                        // A line counts as the end only if "FIN" is at its very start, and by then
                        // it has already been added to msglist.
                        if (aText.IndexOf("FIN") == 0) break;
                        if (Environment.TickCount - tick > 2000)
                        {
                            iTimeout = true;
                            ClearFirmwareStatus();
                            break;
                        }
                    }
                    if (!iTimeout)
                    {
                        // Comm parses the collected lines, and its "PID" and "FVER" parameters
                        // then pick the text and the combo box entry. For example, PID "211"
                        // selects combo index 2. A PID not listed shows the unknown text and
                        // leaves the combo selection as it was.
                        Comm.AnalyzeReceiveReply(msglist);
                        string foundMessage = "SmileSound Unknown";
                        switch (Comm.GetParam("PID"))

                        {
                            case "101":
                                foundMessage = "75017 SmileSound Standard MTC21";
                                cBox_SelectedDecoder.SelectedIndex = 0;
                                break;
                            case "201":
                                foundMessage = "75019 SmileSound Mini Next18";
                                cBox_SelectedDecoder.SelectedIndex = 1;
                                break;
                            case "211":
                                foundMessage = "75026 SmileSound Slim";
                                cBox_SelectedDecoder.SelectedIndex = 2;
                                break;
                            case "901":
                                foundMessage = "75022 SmileSound DevBoard";
                                cBox_SelectedDecoder.SelectedIndex = 3;
                                break;
                        }

                        label_DecoderVer.Text = Comm.GetParam("FVER");
                        label_DecoderType.Text = foundMessage;
                        LogWithDate("Found " + foundMessage + ", Firmware " + Comm.GetParam("FVER"));

                        // ClearFirmwareStatus resets these Comm fields to empty strings, and the
                        // CV programming menu refuses to open while FirmVersion is empty.
                        Comm.ComPort = portlist[0].name;
                        Comm.DecoderType = foundMessage;
                        Comm.FirmVersion = Comm.GetParam("FVER");

                        gFlag_LoadSoundDataInfo = true;

                        ChangeFirmwarStatus();
                    }
                    else
                    {
                        ClearFirmwareStatus();
                    }

                }
                else
                {
                    ClearFirmwareStatus();
                    Console.WriteLine("Serial Timeout");
                }

                // The port is closed after each exchange, so the next call reopens it from
                // scratch.
                serialPort1.Close();
                return true;
            }

            // Reached only when no port matched.
            label_DecoderVer.Text = "";

            ClearFirmwareStatus();
            return false;
        }

        /// <summary>
        /// Resets Comm's port, type and firmware version to "" and both labels to "-", then calls
        /// ChangeFirmwarStatus. Both serial methods call it on their failure paths.
        /// </summary>
        private void ClearFirmwareStatus()
        {
            Comm.ComPort = "";
            Comm.DecoderType = "";
            Comm.FirmVersion = "";

            label_DecoderVer.Text = "-";
            label_DecoderType.Text = "-";
            ChangeFirmwarStatus();
        }

        private void Log(string inText)
        {
            listBoxConsole.Items.Add(inText);
        }

        private void LogWithDate(string inText)
        {
            DateTime dt = DateTime.Now;
            listBoxConsole.Items.Add("[" + dt.ToString() + "] " + inText);
        }

        /// <summary>
        /// Requires a serial-mode connection and a known firmware version. Fills the dialog, which
        /// is given Comm, with 256 rows for CVs 1 to 256. Each row holds the CV number, a name from
        /// GetCVName, the current value from the main list's third column, an empty fourth column
        /// and "-".
        /// </summary>
        private void cVProgrammingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Comm.State != SmileComm.DecoderState.FoundSerial)
            {
                MessageBox.Show("Connect SmileSound using Serial Mode.");
                return;
            }
            if (Comm.FirmVersion == "")
            {
                MessageBox.Show("Unknown firmware version / type (Maybe old firmware).");
                return;
            }
            CVProgramForm dlg = new CVProgramForm(Comm);

            dlg.listView1.Items.Clear();
            for(int i=0;i<256;i++)
            {
                ListViewItem aItem = new ListViewItem();
                aItem.Text = "CV" + (i+1).ToString();
                aItem.SubItems.Add(GetCVName(i+1));
                aItem.SubItems.Add(listView_CVlist.Items[i].SubItems[2].Text);
                aItem.SubItems.Add("");
                aItem.SubItems.Add("-");
                dlg.listView1.Items.Add(aItem);
            }

            // Only a Yes result is taken back: the fourth column of each dialog row replaces the
            // value column of the matching main row. The main list must have at least 256 rows,
            // since both loops index it directly.
            if (dlg.ShowDialog() == DialogResult.Yes)
            {
                for (int i = 0; i < 256; i++)
                {
                    listView_CVlist.Items[i].SubItems[2].Text = dlg.listView1.Items[i].SubItems[3].Text;
                }
                UpdateCVEditors();
            }
            dlg.Dispose();
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // GetCommandLineArgs puts the program path at index 0, so index 1 is the first real
            // argument. An existing file there is opened as a project once the form is shown.
            string[] aArgv = Environment.GetCommandLineArgs();

            if (aArgv.Length >1)
            {
                if (File.Exists(aArgv[1]) == true)
                {
                    OpenProjectFile(aArgv[1]);
                }
            }
        }

        private void statusStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void button_stop_DCCEMU_Click(object sender, EventArgs e)
        {
            // If the value was non-zero, setting it to 0 raises ValueChanged, so the same handler
            // runs as for a drag.
            trackBar_spd_DCCEMU.Value = 0;
        }

        /// <summary>
        /// Does the same exchange as CommunicateWithRP2040 but with the caller's command, "\r\n"
        /// appended. It returns the reply lines joined by "\r\n" once a "FIN" line arrives. It
        /// returns "" when no port matches, the port cannot be opened or a 2000 ms wait runs out.
        /// The reply is not parsed and Comm is not set; on success only ChangeFirmwarStatus is
        /// called.
        /// </summary>
        private string SendToRP2040(string inSerialCommand)
        {
            string sRet = "";
            List<ComPort> portnames = GetSerialPorts();

            ComPort lastport = portnames.FindLast(delegate (ComPort c)
            {
                return c.vid.Equals("2E8A") && c.pid.Equals("1005");
            });

            List<ComPort> portlist = portnames.FindAll(delegate (ComPort c)
            {
                return c.vid.Equals("2E8A") && c.pid.Equals("1005");
            });

            if (portlist.Count > 0)
            {
                if (serialPort1.IsOpen == true)
                {
                    serialPort1.Close();
                }

                serialPort1.BaudRate = 115200;
                serialPort1.PortName = portlist[0].name;
                serialPort1.DtrEnable = true;
                serialPort1.RtsEnable = true;
                serialPort1.Parity = Parity.None;

                try
                {
                    serialPort1.Open();
                    System.Threading.Thread.Sleep(100);
                    serialPort1.Write(inSerialCommand + "\r\n");
                }
                catch
                {
                }

                int tick = Environment.TickCount;
                bool iTimeout = false;
                while (serialPort1.IsOpen == false)
                {
                    ClearFirmwareStatus();
                    return "";
                }
                while (serialPort1.BytesToRead == 0)
                {
                    if (Environment.TickCount - tick > 2000)
                    {
                        iTimeout = true;
                        break;
                    }
                    Thread.Sleep(0);
                }
                if (!iTimeout)
                {
                    List<string> msglist = new List<string>();
                    tick = Environment.TickCount;
                    int idx = 0;
                    // Stops either on a line starting with "FIN", which fills sRet, or on timeout,
                    // which leaves sRet empty even if some lines arrived.
                    while (!iTimeout)
                    {
                        if (serialPort1.BytesToRead == 0)
                        {
                            iTimeout = Environment.TickCount - tick > 2000;
                            continue;
                        }
                        string aText = serialPort1.ReadLine();

                        msglist.Add(aText.Trim());
                        idx++;
                        if (aText.IndexOf("FIN") == 0)
                        {
                            // The received lines, "FIN" included, one per line.
                            sRet = string.Join("\r\n", msglist);
                            break;
                        }
                        if (Environment.TickCount - tick > 2000)
                        {
                            iTimeout = true;
                            ClearFirmwareStatus();
                            break;
                        }
                    }
                    if (!iTimeout)
                    {
                        ChangeFirmwarStatus();
                    }
                    else
                    {
                        ClearFirmwareStatus();
                    }

                }
                else
                {
                    ClearFirmwareStatus();
                    Console.WriteLine("Serial Timeout");
                }

                serialPort1.Close();
                return sRet;
            }

            label_DecoderVer.Text = "";

            ClearFirmwareStatus();
            return "";
        }

        private void trackBar_spd_DCCEMU_ValueChanged(object sender, EventArgs e)
        {
            string cmd = "";

            SendToRP2040(cmd);
        }

        /// <summary>
        /// The raw box value goes to UpdateCVItem with 57. For the label, values above 127 are read
        /// as a signed byte and multiplied by 10 ms. For example, 200 gives (200 - 256) * 10 =
        /// -560, shown as "-560 ms", and 50 gives "500 ms".
        /// </summary>
        private void numericUpDown_SteamLow_ValueChanged(object sender, EventArgs e)
        {
            UpdateCVItem(57, decimal.ToInt32(numericUpDown_SteamLow.Value));
            if (numericUpDown_SteamLow.Value > 127)
            {
                // The "#" format prints nothing for zero, but zero never takes this branch.
                this.label__SteamLow.Text = ((double)(numericUpDown_SteamLow.Value-256) * 10).ToString("# ms");
            }
            else
            {
                this.label__SteamLow.Text = ((double)(numericUpDown_SteamLow.Value) * 10).ToString("0 ms");
            }
        }

        /// <summary>
        /// Uses the same signed-byte label as the low setting, for the value handed over with 58.
        /// </summary>
        private void numericUpDown_SteamHigh_ValueChanged(object sender, EventArgs e)
        {
            UpdateCVItem(58, decimal.ToInt32(numericUpDown_SteamHigh.Value));

            if (numericUpDown_SteamHigh.Value > 127)
            {
                this.label_SteamHigh.Text = ((double)(numericUpDown_SteamHigh.Value-256) * 10).ToString("# ms");
            }
            else
            {
                this.label_SteamHigh.Text = ((double)(numericUpDown_SteamHigh.Value) * 10).ToString("0 ms");
            }
        }

        /// <summary>
        /// Rebuilds mFlowWavList, the distinct sound file names used by the rows of
        /// listView_SoundFlow, which the file tree drawing highlights. With nothing selected in
        /// listViewFlowTree the list stays empty.
        /// </summary>
        private void extractWaveFiles()
        {
            mFlowWavList.Clear();

            if (listViewFlowTree.SelectedItems.Count > 0)
            {
                int dataListIndex = GetFileListIndex(listViewFlowTree.SelectedItems[0].SubItems[0].Text);
                if(dataListIndex >= 0)
                {
                    string flowName = mDataList[dataListIndex].mFileName;
                }
            }
            else
            {
                return;
            }

            for (int i=0;i<listView_SoundFlow.Items.Count;i++)
            {
                string action = listView_SoundFlow.Items[i].SubItems[1].Text;
                string sndfile = "";
                if(listView_SoundFlow.Items[i].SubItems.Count >2)
                {
                    sndfile = listView_SoundFlow.Items[i].SubItems[2].Text;
                }

                // Only rows with one of these five actions take a file name from the third column,
                // and rows with fewer columns give "". A name is kept only if SearchFileName
                // returns true.
                if (action == "play" || action == "sply" || action == "plyx" || action == "call" || action=="date")
                {
                    if (SearchFileName(sndfile) == true)
                    {
                        // A name already in the list is skipped, so each file appears once however
                        // often the sequence uses it.
                        int duplicated = 0;
                        for (int j = 0; j < mFlowWavList.Count; j++)
                        {
                            if (mFlowWavList[j] == sndfile)
                            {
                                duplicated++;
                            }
                        }
                        if (duplicated == 0)
                        {
                            mFlowWavList.Add(sndfile);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Owner drawing for the file tree: a selected row is filled light gray first. A
        /// first-column name found in mFlowWavList is then painted AliceBlue over it, so the
        /// highlight shows even on selected rows. The text is drawn last.
        /// </summary>
        private void listViewFileTree_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {

            if (e.Item.Selected == true)
            {
                e.Graphics.FillRectangle(Brushes.LightGray, e.Bounds);
            }
            if (e.ColumnIndex == 0)
            {
                string aFileName = e.Item.Text;
                for (int i = 0; i < mFlowWavList.Count; i++)
                {
                    if (aFileName == mFlowWavList[i])
                    {
                        e.Graphics.FillRectangle(Brushes.AliceBlue, e.Bounds);
                        break;
                    }
                }
            }
            e.DrawText();
        }

        private void listViewFileTree_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Column headers keep the default look.
            e.DrawDefault = true;
        }

        private void cBox_PowerCut_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The 0-based position in the combo box is the value handed over with 62, so the entry
            // order sets the values.
            UpdateCVItem(62, cBox_PowerCut.SelectedIndex);
        }

        private void button_ReadFromDecoderSoundInfo_Click(object sender, EventArgs e)
        {
        }

        private void trackBar_ToneControl_Bass_ValueChanged(object sender, EventArgs e)
        {
            // The bar position is handed over with 196 and shown as a plain number; the treble bar
            // does the same with 197.
            UpdateCVItem(196, trackBar_ToneControl_Bass.Value);
            label_val_bass.Text = trackBar_ToneControl_Bass.Value.ToString();
        }

        private void trackBar_ToneControl_Tremble_ValueChanged(object sender, EventArgs e)
        {
            UpdateCVItem(197, trackBar_ToneControl_Tremble.Value);
            label_val_tremble.Text = trackBar_ToneControl_Tremble.Value.ToString();
        }

        /// <summary>
        /// Draws the curve into a new bitmap. Point i sits at x 15 * i + 5, and value v is drawn at
        /// y 260 - v, so 255 touches the top. Each point is an 8x8 square, black when selected, and
        /// neighbours are joined at their square centres, offset 4. For example, point 2 with value
        /// 100 is a square at (35, 160) whose centre (39, 164) carries the line.
        /// </summary>
        private void DrawSpeedCurve()
        {
            Bitmap bitmap = new Bitmap(pictureSpeedCurve.Width, pictureSpeedCurve.Height);
            Graphics g = Graphics.FromImage(bitmap);

            Pen aPen2 = new Pen(Color.Gray, 2);
            Pen aPen = new Pen(Color.Black, 1);
            SolidBrush aColorSolid = new SolidBrush(Color.White);
            SolidBrush aBlackSolid = new SolidBrush(Color.Black);

            g.DrawRectangle(aPen2, 0, 0, pictureSpeedCurve.Width, pictureSpeedCurve.Height);
            for (int i = 0; i < 28; i++)
            {
                int aVal = SpeedCurveTable[i];
                // There are 28 points and 27 segments, so the last point has no line to its right.
                if (i < 27)
                {
                    g.DrawLine(aPen, 15 * i + 5 + 4, 255 - SpeedCurveTable[i] + 5 + 4, 15 * (i + 1) + 5 + 4, 255 - SpeedCurveTable[(i + 1)] + 5 + 4);
                }
                if (SpeedCurveSelectedPoint == i)
                {
                    g.FillRectangle(aBlackSolid, 15 * i + 5, 255 - aVal + 5, 8, 8);
                }
                else
                {
                    g.FillRectangle(aColorSolid, 15 * i + 5, 255 - aVal + 5, 8, 8);
                    g.DrawRectangle(aPen, 15 * i + 5, 255 - aVal + 5, 8, 8);
                }

            }
            g.Dispose();
            aPen2.Dispose();
            aPen.Dispose();
            aColorSolid.Dispose();
            aBlackSolid.Dispose();

            // The new bitmap is set before the old one is disposed, so the picture box never holds
            // a disposed image and redraws don't pile up bitmaps.
            Image oldImage = pictureSpeedCurve.Image;
            pictureSpeedCurve.Image = bitmap;
            if (oldImage != null) oldImage.Dispose();
        }

        private void pictureSpeedCurve_MouseClick(object sender, MouseEventArgs e)
        {
            if(e.Button != MouseButtons.Left)
            {
                return;
            }

            // Reverses the drawing layout: x picks the point in 15 px columns and y gives the
            // value, both clamped. For example, a click at (40, 160) gives index (40 - 5) / 15 = 2
            // and value 255 - 155 = 100. Any click left of x 20 lands on point 0, because the
            // division truncates toward zero.
            int idx = ((e.X - 5) / 15);
            int val = 255 - (e.Y - 5);
            if (val < 0) val = 0;
            if (val > 255) val = 255;
            if (idx < 0) idx = 0;
            if (idx > 27) idx = 27;

            // A click at a point's current value neither changes nor selects it.
            if (SpeedCurveTable[idx] != val)
            {
                label_CurvePoint.Text = "No." +idx.ToString();
                SpeedCurveSelectedPoint = idx;
                // Setting Value raises ValueChanged, and that handler is what stores the point and
                // redraws. A value the box already holds raises none, so the handler is called
                // here.
                numericUpDown_CurvePoint.Value = val;
                if (SpeedCurveTable[idx] != val) numericUpDown_CurvePoint_ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// Writes the box value into the selected point and into list row 66 + point, that is CV 67
        /// + point, so points 0 to 27 are CVs 67 to 94. While no point is selected (-1), nothing is
        /// stored.
        /// </summary>
        private void numericUpDown_CurvePoint_ValueChanged(object sender, EventArgs e)
        {
            if(SpeedCurveSelectedPoint >=0){
                int aVal = decimal.ToInt32(numericUpDown_CurvePoint.Value);
                SpeedCurveTable[SpeedCurveSelectedPoint] = aVal;
                listView_CVlist.Items[66 + SpeedCurveSelectedPoint].SubItems[2].Text = aVal.ToString();
                DrawSpeedCurve();
            }
        }

        private void clearSpeedCurve()
        {
            // The selection is cleared before the box is reset, so the ValueChanged raised by
            // setting 0 finds no selected point and leaves the curve untouched.
            SpeedCurveSelectedPoint = -1;
            this.label_CurvePoint.Text = "-";
            this.numericUpDown_CurvePoint.Value = 0;
        }

        /// <summary>
        /// Saves the 28 curve values in point order as UTF-8, one integer per line. An existing
        /// file is overwritten only after the dialog's confirmation.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.CheckFileExists = false;
            dlg.OverwritePrompt = true;
            dlg.FileName = "UnknownSpeedCurve.csv";
            dlg.Title = "Save Speed curve csv File";
            dlg.Filter = "csv file(*.csv)|*.csv|All files(*.*)|*.*";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                using (StreamWriter sd = new StreamWriter(dlg.FileName, false, Encoding.UTF8)) 
                {
                    for(int i=0;i<28;i++)
                    {
                        sd.WriteLine(SpeedCurveTable[i].ToString());
                    }
                }

            }

        }

        /// <summary>
        /// Reads exactly 28 lines back in the same order, and each one goes through int.Parse into
        /// the curve and its CV row. The file must therefore start with 28 integer lines; values
        /// are not clamped here. Afterwards the selection is cleared and the curve redrawn.
        /// </summary>
        private void button_SpdCurveLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.Filter = "csv file(*.csv)|*.csv|All files(*.*)|*.*";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                using (StreamReader sd = new StreamReader(dlg.FileName, Encoding.UTF8))
                {
                    for (int i = 0; i < 28; i++)
                    {
                        SpeedCurveTable[i] = int.Parse(sd.ReadLine());
                        listView_CVlist.Items[66 + i].SubItems[2].Text = SpeedCurveTable[i].ToString();
                    }
                }
                clearSpeedCurve();
                DrawSpeedCurve();
            }
            dlg.Dispose();
        }

        private void comboBox_SpeedCurveEnable_SelectedIndexChanged(object sender, EventArgs e)
        {  
        }

        /// <summary>
        /// Writes "kind,key,value" lines: five TEXT placeholders, then a fixed set of CVs taken
        /// from the list's value column (row = CV - 1), then CVs 67 to 94 from SpeedCurveTable.
        /// LoadMotorConfiguration reads this layout back.
        /// </summary>
        private void buttonExportMotorCfg_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.CheckFileExists = false;
            dlg.OverwritePrompt = true;
            dlg.FileName = "UserCustomMotorCfg.mcfg";
            dlg.Title = "Save Motor Configuration File";
            dlg.Filter = "Motor Configuration file(*.mcfg)|*.mcfg|All files(*.*)|*.*";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                using (StreamWriter sd = new StreamWriter(dlg.FileName, false, Encoding.UTF8))
                {
                    sd.WriteLine("TEXT,TITLE,Unknown");
                    sd.WriteLine("TEXT,MANUFACTURE,Unknown");
                    sd.WriteLine("TEXT,MOTOR,Unknown");
                    sd.WriteLine("TEXT,POWERUNIT,Unknown");
                    sd.WriteLine("TEXT,DESCRIPTION,PleaseFill");
                    sd.WriteLine("CV,2," + listView_CVlist.Items[1].SubItems[2].Text);
                    sd.WriteLine("CV,5," + listView_CVlist.Items[4].SubItems[2].Text);
                    sd.WriteLine("CV,6," + listView_CVlist.Items[5].SubItems[2].Text);
                    sd.WriteLine("CV,9," + listView_CVlist.Items[8].SubItems[2].Text);
                    sd.WriteLine("CV,10," + listView_CVlist.Items[9].SubItems[2].Text);
                    sd.WriteLine("CV,54," + listView_CVlist.Items[53].SubItems[2].Text);
                    sd.WriteLine("CV,116," + listView_CVlist.Items[115].SubItems[2].Text);
                    sd.WriteLine("CV,117," + listView_CVlist.Items[116].SubItems[2].Text);
                    sd.WriteLine("CV,118," + listView_CVlist.Items[117].SubItems[2].Text);
                    sd.WriteLine("CV,119," + listView_CVlist.Items[118].SubItems[2].Text);
                    sd.WriteLine("CV,55," + listView_CVlist.Items[54].SubItems[2].Text);
                    sd.WriteLine("CV,56," + listView_CVlist.Items[55].SubItems[2].Text);
                    sd.WriteLine("CV,64," + listView_CVlist.Items[63].SubItems[2].Text);
                    sd.WriteLine("CV,65," + listView_CVlist.Items[64].SubItems[2].Text);

                    for (int i = 0; i < 28; i++)
                    {
                        sd.WriteLine("CV," + (67 + i).ToString() + "," + SpeedCurveTable[i].ToString());
                    }

                }
            }
        }

        private void buttonImportMotorCfg_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.Filter = "Motor Configuration file(*.mcfg)|*.mcfg|All files(*.*)|*.*";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                LoadMotorConfiguration(dlg.FileName);
            }
            dlg.Dispose();
            // UpdateCVEditors runs even when the dialog was cancelled.
            UpdateCVEditors();
        }
        /// <summary>
        /// Reads the file line by line, and only lines with at least three comma-separated fields
        /// are used. TEXT and unknown kinds are ignored, and fields after the third are dropped. A
        /// CV line writes its third field, unchecked, as text into row CV - 1; for example,
        /// "CV,54,12" puts "12" in row 53. The CV number goes through int.Parse, so a non-numeric
        /// one throws. This method changes only list rows.
        /// </summary>
        private void LoadMotorConfiguration(string inFileName)
        {
            using (StreamReader sd = new StreamReader(inFileName, Encoding.UTF8))
            {

                while (!sd.EndOfStream)
                {
                    string line = sd.ReadLine();
                    string[] elements = line.Split(',');

                    if (elements.Length >= 3)
                    {
                        string kind = elements[0];
                        switch (kind)
                        {
                            case "TEXT":
                                break;
                            case "CV":
                                int cvidx = int.Parse(elements[1]);
                                // The CV number must be above 0 and below 255 to be
                                // written, so 0 and negative numbers are skipped.
                                if (cvidx > 0 && cvidx < 255)
                                {
                                    listView_CVlist.Items[cvidx - 1].SubItems[2].Text = elements[2];
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // Lines with fewer than three fields are reported on the console and
                        // otherwise skipped.
                        Console.WriteLine("UnknownLine:" + line);
                    }
                }

            }

        }

        /// <summary>
        /// Replaces one selected sound file with a chosen WAV file, and more than one selection is
        /// refused. The open sequence is saved through SaveSoundFlowTemp first. Then the new file
        /// is registered, the old entry removed and the references in the CSV entries rewritten.
        /// Finally the open sequence is reopened and the sizes and views are refreshed.
        /// </summary>
        private void replaceToOtherSoundToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string[] aFilenames = new string[] { };

            if (listViewFileTree.SelectedItems.Count > 0)
            {
                for (int i = 0; i < listViewFileTree.SelectedItems.Count; i++)
                {
                    // The array grows by one element for each selected item.
                    Array.Resize(ref aFilenames, aFilenames.Length + 1);
                    aFilenames[aFilenames.Length - 1] = listViewFileTree.SelectedItems[i].SubItems[0].Text;
                }
            }
            else
            {
                return;
            }

            if (aFilenames.Length > 1)
            {
                MessageBox.Show("You can only 1 sound file to replace.");
                return;
            }

            string aFilename = aFilenames[0];


            OpenFileDialog openFlow = new OpenFileDialog();
            openFlow.CheckFileExists = true;
            openFlow.Title = "Import Wave and Sound Flow";
            openFlow.Filter = "Wave file(*.wav)|*.wav;";

            if (openFlow.ShowDialog() == DialogResult.OK)
            {
                SaveSoundFlowTemp(false);

                RegisterImportFile(openFlow.FileName);

                int removeidx = GetFileListIndex(aFilename);
                // A new file of the same name has already taken the old one's place (or was
                // refused), so the entry found then is kept.
                if (removeidx >= 0 && aFilename != Path.GetFileName(openFlow.FileName))
                {
                    mDataList.RemoveAt(removeidx);
                }
                int replaceFilecount = replacSoundFlow_SoundFile(aFilename, Path.GetFileName(openFlow.FileName));

                if (mLastSelectedSoundFlowName != "")
                {
                    int dataIndex = GetFileListIndex(mLastSelectedSoundFlowName);
                    if (dataIndex >= 0)
                    {
                        // The sequence open in the editor is reopened so that the view shows the
                        // replaced file names.
                        OpenSoundFlow(mDataList[dataIndex], dataIndex);
                    }
                }

                GetFileSizeAll();
                UpdateAllFileListView();
                MessageBox.Show(replaceFilecount.ToString() + " files are replaced.");
            }

        }

        /// <summary>
        /// Rewrites each CSV entry in mDataList, replacing "," + old name with "," + new name, so
        /// only names that follow a comma change. It counts entries whose text changed, not single
        /// replacements: two sequences that each mention the file twice give 2.
        /// </summary>
        private int replacSoundFlow_SoundFile(string oldSoundFile, string newSounfFile)
        {
            int replacedfile = 0;
            foreach (DataFileClass dat in mDataList)
            {
                string filename = dat.mFileName;

                // The extension is compared in lower case, so ".CSV" entries are rewritten too.
                if (Path.GetExtension(dat.mFileName).ToLower() == ".csv")
                {
                    string csvData = Encoding.UTF8.GetString(dat.mMemory.ToArray());
                    string replacedPrgData = csvData.Replace("," + oldSoundFile, "," + newSounfFile);
                    if (!replacedPrgData.Equals(csvData))
                    {
                        replacedfile++;
                        LogWithDate("Sound File Replace: [" + filename + "]" + oldSoundFile + " was replaced to '" + newSounfFile + "'");
                    }

                    // The stream is rewritten even when nothing changed. A writable stream is
                    // truncated and reused; otherwise a new MemoryStream takes its place. Either
                    // way the position returns to 0 for later readers.
                    if (dat.mMemory.CanWrite)
                    {
                        dat.mMemory.SetLength(0);
                        byte[] aByteArray = Encoding.UTF8.GetBytes(replacedPrgData);
                        dat.mMemory.Write(aByteArray, 0, aByteArray.Length);
                        dat.mMemory.Position = 0;
                    }
                    else
                    {
                        dat.mMemory = new MemoryStream();
                        byte[] aByteArray = Encoding.UTF8.GetBytes(replacedPrgData);
                        dat.mMemory.Write(aByteArray, 0, aByteArray.Length);
                        dat.mMemory.Position = 0;
                    }
                    // The cached size follows the new UTF-8 byte length, which changes when the
                    // two names differ in length.
                    dat.mFileSize = (int)(dat.mMemory.Length);
                }
            }
            return replacedfile;
        }

        private void numericUpDown_BEMFMeasurementGap_ValueChanged(object sender, EventArgs e)
        {
            // The box value is handed over with 118.
            UpdateCVItem(118, decimal.ToInt32(numericUpDown_BEMFMeasurementGap.Value));
        }

        private void motorConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMotorSpecific dlg = new FormMotorSpecific();
            // Every .mcfg file under the motorcfg folder and its subfolders is listed by name
            // only; its full path is kept in the item's Tag and loaded from there.
            string aDir = Application.StartupPath + @"\motorcfg";
            DirectoryInfo aDirInfo = new DirectoryInfo(aDir);

            // GetFiles throws DirectoryNotFoundException if the motorcfg folder is missing.
            foreach (FileInfo aFile in aDirInfo.GetFiles("*.mcfg", SearchOption.AllDirectories))
            {
                ListViewItem aItem = new ListViewItem();
                aItem.Text = System.IO.Path.GetFileName(aFile.FullName);
                aItem.Tag = aFile.FullName;
                dlg.listViewMotorCfg.Items.Add(aItem);
            }
            // Only an OK result with a selected item loads a file. UpdateCVEditors runs afterwards
            // in every case.
            if(dlg.ShowDialog() == DialogResult.OK)
            {
                if(dlg.listViewMotorCfg.SelectedItems.Count>0)
                {
                    string aFilename = (string)dlg.listViewMotorCfg.SelectedItems[0].Tag;
                    LoadMotorConfiguration(aFilename);
                }
            }
            dlg.Dispose();

            UpdateCVEditors();
        }

        /// <summary>
        /// Disposes the designer's components container when called with disposing true, then lets
        /// the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
