/*
 * Handles the editor's buttons, menus and controls. Sound flow rows are cut to and pasted from the
 * clipboard as CSV text that carries a fixed header line. Choosing a decoder swaps its picture and
 * firmware list, and firmware is copied to the decoder's drive after an optional 1200-baud serial
 * reset. Most numeric and list controls write one configuration variable each through
 * UpdateCVItem, and a few derive that value from several controls. File and flow handlers work on
 * the shared mDataList by looking entries up by name with GetFileListIndex; flow handlers call
 * SaveSoundFlowTemp before the flow editor or the list is changed.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Windows.Forms.VisualStyles;
using System.Security.Cryptography;
using System.Runtime.Remoting.Messaging;
using System.Security.Cryptography.X509Certificates;
using System.IO.Compression;

namespace OblaRio
{
    public partial class Form1 : Form
    {
        // Buttons =========================================================
        private void buttonPasteFlowItem_Click(object sender, EventArgs e)
        {
            // src stays empty and index stays 0 unless the clipboard has text and a row is
            // selected; index 0 means the pasted rows go to the top.
            String src = "";
            int index = 0;

            IDataObject iData = System.Windows.Forms.Clipboard.GetDataObject();

            // CSVデータがあればドラッグアンドドロップ可 Ctrl+V可
            if (iData.GetDataPresent(DataFormats.Text) == true)
            {
                src = (String)iData.GetData(DataFormats.Text);
            }
            else return;

            // Text without the header line is ignored, so only text laid out as the cut handler
            // writes it is pasted.
            if (src == "" || src.IndexOf("EVVIFEN,SOUNDLOW,SMILESOUND") < 0) return;

            // 改行コードで区切り、配列に入れます。
            string[] mLine = src.Split(new string[] { "\r\n" }, StringSplitOptions.None);

            // The limit counts every split line, the header and any trailing empty line included;
            // for example 100 existing rows plus text of 27 data rows, a header and a final empty
            // line gives 129, which is refused.
            if (listView_SoundFlow.Items.Count + mLine.Length > 128 )
            {
                MessageBox.Show("SoundFlow items must be under 128.", "Error!");
                return;
            }

            // Only the first selected row's position sets the insertion point.
            if (listView_SoundFlow.SelectedItems.Count > 0)
            {
                ListViewItem item = listView_SoundFlow.SelectedItems[0];
                index = listView_SoundFlow.SelectedItems[0].Index;
            }
            // Starts at 1 to skip the header. When index is 0 (no selection, or the first row
            // selected), rows go to the top in clipboard order; otherwise row i goes to index + i,
            // so with row 4 selected the pasted rows land at 5, 6, 7 and so on after it.
            for (int i = 1; i < mLine.Length; i++)
            {
                // Text ending in "\r\n", as the cut handler writes it, leaves a final empty line
                // whose single column fails the length check below, so it adds no row.
                string[] col = mLine[i].Split(new char[] { ',' });

                // Column 0 is left blank and the CSV fields fill subitems 1 to 4; any fields past
                // the fourth are dropped.
                ListViewItem newListItem = new ListViewItem();
                newListItem.Text = ""; // 1
                newListItem.SubItems.Add(col[0]);
                if (col.Length >= 2)
                {
                    if (col.Length > 1) newListItem.SubItems.Add(col[1]);
                    if (col.Length > 2) newListItem.SubItems.Add(col[2]);
                    if (col.Length > 3) newListItem.SubItems.Add(col[3]);
                    if (index == 0)
                    {
                        listView_SoundFlow.Items.Insert(i - 1, newListItem);
                    }
                    else
                    {
                        listView_SoundFlow.Items.Insert(index + i, newListItem);
                    }
                }
            }

            // The CSV view is refreshed once, after all rows are inserted.
            UpdateCSVListView();

        }

        private void buttonCutSoundFlow_Click(object sender, EventArgs e)
        {
            // The header is written even when nothing is selected, so the clipboard then holds
            // only the header line; paste accepts that text but adds no rows from it.
            string strflowCsv = "EVVIFEN,SOUNDLOW,SMILESOUND" + "\r\n";

            if (listView_SoundFlow.SelectedItems.Count > 0)
            {
                //選択されてるitemをカンマ付で配列にいれ、listviewから消す
                for (int i = 0; i < listView_SoundFlow.SelectedItems.Count; i++)
                {
                    string str = "";
                    // Subitems from 1 on are joined with commas, and column 0 is skipped, matching
                    // paste, which leaves that column blank.
                    for (int j = 1; j < listView_SoundFlow.SelectedItems[i].SubItems.Count; j++)
                    {
                        if (str.Length > 0) str += ",";
                        str += listView_SoundFlow.SelectedItems[i].SubItems[j].Text;
                    }
                    str += "\r\n";
                    strflowCsv += str;
                }
                //消す
                for (int i = listView_SoundFlow.SelectedItems.Count - 1; i >= 0; i--)
                {
                    // Removing from the end keeps the remaining SelectedItems indices valid, since
                    // each removal shrinks that collection.
                    listView_SoundFlow.Items.Remove(listView_SoundFlow.SelectedItems[i]);
                }

            }

            //クリップボードへ
            System.Windows.Forms.Clipboard.SetDataObject(strflowCsv);
        }


        //------------------------------------------------------------------------
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The firmware list is reloaded for the new decoder index before the picture changes.
            LoadFirmwares(cBox_SelectedDecoder.SelectedIndex);
            Image oldImage = pictureBoxDecoder.Image;

            // Indexes 0 to 2 each load their own picture; any other index keeps the current image,
            // so oldImage is then the same object and is not disposed.
            switch(cBox_SelectedDecoder.SelectedIndex)
            {
                case 0:
                    // Image.FromFile keeps the file locked until the Image is disposed, which the
                    // previous one is below once it is replaced.
                    pictureBoxDecoder.Image = Image.FromFile(Application.StartupPath + "/bin/DECIMG_SSDM21.jpg");
                    break;
                case 1:
                    pictureBoxDecoder.Image = Image.FromFile(Application.StartupPath + "/bin/DECIMG_SSDN18.jpg");
                    break;
                case 2:
                    pictureBoxDecoder.Image = Image.FromFile(Application.StartupPath + "/bin/DECIMG_SSDSE.jpg");
                    break;

            }
            if (oldImage != null && oldImage != pictureBoxDecoder.Image) oldImage.Dispose();
        }

        //------------------------------------------------------------------------
        private void buttonDownloadFirmware_Click(object sender, EventArgs e)
        {
            // An empty string means no drive was found; the device is then reset over serial once
            // and searched for again.
            string drvname = SearchRP2040Drive();
            if (drvname == "")
            {
                if (ResetRP2040())
                    drvname = SearchRP2040Drive();
            }

            if (drvname != "")
            {
                // With no firmware selected in the list there is nothing to copy.
                if (listBox_Firmwares.SelectedItem == null)
                {
                    MessageBox.Show("Select a firmware.");
                    return;
                }
                // fwname is a file name inside the firmware folder next to the executable.
                String fwname = listBox_Firmwares.SelectedItem.ToString();
                DialogResult msgResult = DialogResult.Yes;

                // When the PROGRAM.WARNING setting is true, the confirmation is skipped and
                // msgResult stays Yes; otherwise the dialog opens with No as the default button.
                if (gAppSettings.GetParamBool("PROGRAM.WARNING") == false)
                {
                    msgResult = MessageBox.Show("Could you start to download Firmware <" + fwname + ">?",
                                             "Download Firmware to SmileSound",
                                             MessageBoxButtons.YesNo,
                                             MessageBoxIcon.Exclamation,
                                             MessageBoxDefaultButton.Button2
                                             );
                }

                if (msgResult == DialogResult.Yes)
                {
                    // Drive polling is paused while the file is copied and restarted in the
                    // finally block.
                    timerDriveSearch.Stop();
                    var progress = new FormProgress();
                    progress.Show(this);

                    progress.progressBarMain.Value = 0;
                    progress.labelDescription.Text = "Copying Firmware to SmileSound...";

                    var src = new FileInfo(Application.StartupPath + "\\firmware\\" + fwname);
                    // drvname is joined directly to the file name, so it must end with a path
                    // separator for NEW.UF2 to land in the drive root.
                    var dest = new FileInfo(drvname + "NEW.UF2");

                    try
                    {
                        // Each progress report from the CopyTo helper is written straight into the
                        // bar, whose Value must stay within its Minimum and Maximum or the
                        // assignment throws.
                        src.CopyTo(dest, (count) =>
                        {
                            progress.progressBarMain.Value = count;
                        });
                        progress.progressBarMain.Value = 100;
                    }
                    finally
                    {
                        // Also when the copy fails: the progress form goes and the search resumes.
                        progress.Dispose();
                        timerDriveSearch.Start();
                    }

                    // Reached only when the copy did not throw; an exception still runs the
                    // finally block and then leaves this method before the decoder state is set to
                    // None.
                    Comm.ChangeState(SmileComm.DecoderState.None);
                }
            }
            else
            {
                MessageBox.Show("Not found SmileSound.");
            }
        }

        //------------------------------------------------------------------------
        private void buttonWavStop_Click(object sender, EventArgs e)
        {
            // Stops and disposes the current player, if there is one.
            if (sndplay != null)
            {
                sndplay.Stop();
                sndplay.Dispose();
            }
        }

        //------------------------------------------------------------------------
        private void listViewFileTree_DoubleClick(object sender, EventArgs e)
        {
            if (listViewFileTree.SelectedItems.Count > 0)
            {
                // The first selected row's column 0 text is the name looked up in mDataList; a
                // negative result means no entry has that name.
                int fileListIndex = GetFileListIndex(listViewFileTree.SelectedItems[0].SubItems[0].Text);
                if (fileListIndex >= 0)
                {
                    string strName = mDataList[fileListIndex].mFileName;
                    string ext = Path.GetExtension(strName).ToLower();
                    // Only .wav files (in any case) respond to a double-click; .csv and other types
                    // do nothing.
                    if(ext == ".csv")
                    {

                    }
                    else if(ext == ".wav")
                    {
                        playWaveFile(mDataList[fileListIndex].mFileName);
                    }
                    else
                    {

                    }

                }

            }
        }

        //------------------------------------------------------------------------
        private void label_FileNums_Click(object sender, EventArgs e)
        {

        }

//------------------------------------------------------------------------
        /// <summary>
        /// check the RP2040 devices
        /// </summary>
        private bool SearchSerialRP2040()
        {
            // serial ports
            List<ComPort> ports = GetSerialPorts();
            // Counts ports whose extracted vendor and product IDs equal the two four-digit IDs
            // checked here, and returns true when at least one is attached.
            ports.FindLast(c => c.vid.Equals("2E8A") && c.pid.Equals("1005"));
            var resultSerialRp2040 = ports.FindAll(c => c.vid.Equals("2E8A") && c.pid.Equals("1005"));

            return (resultSerialRp2040.Count > 0);
        }

        //------------------------------------------------------------------------
        private bool ResetRP2040()
        {
            // Returns true only when exactly one matching port was found and the reset was
            // attempted; no match returns false, and two or more show a warning and return false.
            bool ret = false;
            if (cBox_SerialPortName.Items.Count > 0)
            {
                // The port list box is emptied first and then refilled with the single matching
                // port name only.
                cBox_SerialPortName.Items.Clear();
            }

            // serial ports
            List<ComPort> ports = GetSerialPorts();
            ports.FindLast(c => c.vid.Equals("2E8A") && c.pid.Equals("1005"));
            var resultSerialRp2040 = ports.FindAll(c => c.vid.Equals("2E8A") && c.pid.Equals("1005"));

            if (resultSerialRp2040.Count > 1)
            {
                MessageBox.Show("Found 2 or more devices. Remove the other SmileSound.", "Detection Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            //serial port rst
            if (resultSerialRp2040.Count == 1)
            {
                cBox_SerialPortName.Items.Add(resultSerialRp2040[0].name);

                // The port is closed before its settings are changed and it is reopened.
                if (serialPort1.IsOpen)
                {
                    serialPort1.Close();
                }

                // Opening the port at 1200 baud with DTR and RTS raised is the whole reset
                // request; nothing is written to the port.
                serialPort1.BaudRate = 1200;
                serialPort1.PortName = resultSerialRp2040[0].name;
                serialPort1.DtrEnable = true;
                serialPort1.RtsEnable = true;

                try
                {
                    serialPort1.Open(); // 1200. then Reset the SmileSound
                    Thread.Sleep(100);
                }
                catch (Exception)
                {
                    // Access Error
                }
                serialPort1.Close();
                // The pause after closing gives the device time before callers search for its
                // drive again. Errors from Open are swallowed, so ret is true even if the port
                // could not be opened.
                Thread.Sleep(500);
                ret = true;
            }

            return ret;
        }

        //------------------------------------------------------------------------
        private static List<ComPort> GetSerialPorts()
        {
            // Queries the WMI class Win32_SerialPort, so only ports that Windows reports there are
            // listed.
            using (var searcher = new ManagementObjectSearcher("SELECT * FROM WIN32_SerialPort"))
            {
                var ports = searcher.Get().Cast<ManagementBaseObject>().ToList();
                return ports.Select(p =>
                {
                    // vid first holds the whole PNP device ID; the regexes then cut out the four
                    // hex digits after VID_ and PID_, so an ID containing VID_1A2B&PID_3C4D gives
                    // vid "1A2B" and pid "3C4D".
                    ComPort port = new ComPort
                    {
                        name = p.GetPropertyValue("DeviceID").ToString(),
                        vid = p.GetPropertyValue("PNPDeviceID").ToString(),
                        description = p.GetPropertyValue("Caption").ToString()
                    };
                    Match vidMatch = Regex.Match(port.vid, "VID_([0-9A-F]{4})", RegexOptions.IgnoreCase);
                    Match pidMatch = Regex.Match(port.vid, "PID_([0-9A-F]{4})", RegexOptions.IgnoreCase);
                    // When a pattern does not match, vid keeps the full PNP ID and pid is not
                    // assigned here.
                    if (vidMatch.Success) port.vid = vidMatch.Groups[1].Value;
                    if (pidMatch.Success) port.pid = pidMatch.Groups[1].Value;
                    return port;
                }).ToList();
            }
        }

        //------------------------------------------------------------------------
        private void copyFileToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        //------------------------------------------------------------------------
        private void comboBox_PWMFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateCVItem(9, comboBox_PWMFreq.SelectedIndex); //0:62.5KHz 1:31.25KHz 2:15.625KHz
        }

        //------------------------------------------------------------------------
        private void numericUpDown_StartVoltage_ValueChanged(object sender, EventArgs e)
        {
            // The decimal value is truncated to int and stored unchanged in CV 2; the mid-voltage,
            // max-voltage and volume handlers below do the same with CVs 6, 5 and 63.
            UpdateCVItem(2, (int)numericUpDown_StartVoltage.Value );
        }

        //------------------------------------------------------------------------
        private void numericUpDown_MidVoltage_ValueChanged(object sender, EventArgs e)
        {
            UpdateCVItem(6, (int)numericUpDown_MidVoltage.Value );
        }

        //------------------------------------------------------------------------
        private void numericUpDown_MaxVoltage_ValueChanged(object sender, EventArgs e)
        {
            UpdateCVItem(5, (int)numericUpDown_MaxVoltage.Value );

        }

        //------------------------------------------------------------------------
        private void numericUpDown_MasterVolume_ValueChanged(object sender, EventArgs e)
        {
            UpdateCVItem(63, (int)numericUpDown_MasterVolume.Value );
        }

        //------------------------------------------------------------------------
        private void numericUpDownAccTime_ValueChanged(object sender, EventArgs e)
        {
            // The acceleration step count goes unchanged to CV 3; the label below shows it in
            // seconds.
            UpdateCVItem(3, (int)numericUpDownAccTime.Value );

            // One step is 0.6 seconds; for example, 10 shows as "6 sec" and 0 as "0 sec".
            label_cv_acc_sec.Text = ( ( (double)numericUpDownAccTime.Value ) * 0.6 ).ToString("0.## sec");
        }

        //------------------------------------------------------------------------
        private void numericUpDownDecTime_ValueChanged(object sender, EventArgs e)
        {
            UpdateCVItem(4, (int)numericUpDownDecTime.Value );
            // Uses the same 0.6-second-per-step label as acceleration; for example 25 shows "15
            // sec".
            label_cv_dec_sec.Text = ( ( (double)numericUpDownDecTime.Value ) * 0.6 ).ToString("0.## sec");
        }

        //------------------------------------------------------------------------
        private void numericUpDown_BEMFCutoff_ValueChanged(object sender, EventArgs e)
        {
            UpdateCVItem(10, (int)numericUpDown_BEMFCutoff.Value); // BEMF Cutoff

            // After CV 10 changes, the mode combo is brought back in line with the gain and cutoff
            // values.
            checkMotorControlMode();
        }

        //------------------------------------------------------------------------
        private void numericUpDown_BEMFGain_ValueChanged(object sender, EventArgs e)
        {
            UpdateCVItem(54, (int)numericUpDown_BEMFGain.Value); // BEMF Gain
            checkMotorControlMode();
        }

        //------------------------------------------------------------------------
        private void checkMotorControlMode()
        {
            // Mode 0 is chosen only when both BEMF gain and cutoff are zero; any non-zero value,
            // for example gain 0 and cutoff 5, selects mode 1.
            if ((int)numericUpDown_BEMFGain.Value == 0 && (int)numericUpDown_BEMFCutoff.Value == 0)
            {
                comboBox_MotorControlMode.SelectedIndex = 0;
            }
            else
            {
                comboBox_MotorControlMode.SelectedIndex = 1;
            }
        }

        //------------------------------------------------------------------------
        private void numericUpDown_PGain_ValueChanged(object sender, EventArgs e)
        {
            UpdateCVItem(55, (int)numericUpDown_PGain.Value);
        }

        //------------------------------------------------------------------------
        private void numericUpDown_IGain_ValueChanged(object sender, EventArgs e)
        {
            UpdateCVItem(56, (int)numericUpDown_IGain.Value);
        }

        //------------------------------------------------------------------------
        private void numericUpDown_KickStartVolt_ValueChanged(object sender, EventArgs e)
        {
            int value;

            // One handler serves two controls, told apart by Tag: "0" writes CV 65 and "1" writes
            // CV 64. Any other Tag changes nothing.
            switch (((System.Windows.Forms.NumericUpDown)sender).Tag as string)
            {
                case "0":
                    value = (int)numericUpDown_KickStartVolt.Value;
                    UpdateCVItem(65, value);
                    // The label scales the value so that 255 reads 50%; for example 255 gives
                    // "Duty 50.0%" and 128 gives "Duty 25.1%".
                    label_pulseassist_outputduty.Text = "Duty " + ((float)value * 50.0 / 255.0).ToString("F1") + "%";
                    break;
                case "1":
                    value = (int)numericUpDown_KickStartCnt.Value;
                    // A count of 0 is stored as 0 whatever the adjustment. Otherwise an adjustment
                    // a from -3 to 3 adds (16 + 4a) * 8, so count 5 with adjust 0 gives 133 and
                    // with adjust -3 gives 37. An adjustment outside that range adds nothing.
                    if (value > 0)
                    {
                        int kickAdj = (int)numericUpDown_KickAdjust.Value;
                        switch (kickAdj)
                        {
                            case -3:
                                value += 4 * 8;
                                break;
                            case -2:
                                value += 8 * 8;
                                break;
                            case -1:
                                value += 12 * 8;
                                break;
                            case 0:
                                value += 16 * 8;
                                break;
                            case 1:
                                value += 20 * 8;
                                break;
                            case 2:
                                value += 24 * 8;
                                break;
                            case 3:
                                value += 28 * 8;
                                break;
                        }
                    }

                    UpdateCVItem(64, value);
                    break;
            }

        }

        //------------------------------------------------------------------------
        private void numericUpDown_LocAddr_ValueChanged(object sender, EventArgs e)
        {
            int addr = (int)numericUpDown_LocAddr.Value;

            // Addresses above 127 force long-address mode. Changing the checkbox also fires its
            // handler, which rewrites CV 29.
            if (addr > 127)
            {
                if (checkBox_CV29_LongAddr.Checked == false)
                {
                    checkBox_CV29_LongAddr.Checked = true;
                }
                // CV 17 holds the high byte with its top two bits set and CV 18 holds the low
                // byte; address 300 gives 0xC1 (193) and 44.
                UpdateCVItem(17, (addr>>8) | 0xC0); //long addr H
                UpdateCVItem(18, addr & 0xFF); //long addr L

            }
            else
            {
                // With long mode checked, even an address of 127 or less goes to CVs 17 and 18;
                // for example 3 gives 0xC0 and 3. Only short mode writes CV 1.
                if (checkBox_CV29_LongAddr.Checked)
                {
                    UpdateCVItem(17, (addr >> 8) | 0xC0);//Long Addr H
                    UpdateCVItem(18, addr & 0xFF);//Long Addr L
                }
                else
                {
                    UpdateCVItem(1, addr); //Short Addr
                }
            }

            // The label follows the checkbox state after any change made above.
            if (checkBox_CV29_LongAddr.Checked)
            {
                label_CVAddrMode.Text = "LONG ADDRESS";
            }
            else
            {
                label_CVAddrMode.Text = "SHORT ADDRESS";
            }

        }

        //------------------------------[ Long Addr ]------------------------------------------
        private void checkBox_CV29_LongAddr_CheckedChanged(object sender, EventArgs e)
        {
            // CV 29 is rebuilt from all of its controls on every call, so the bits of other
            // options are kept: reverse 0x01, speed steps 0x02, analog 0x04, RailCom 0x08, speed
            // curve 0x10 and long address 0x20. For example, reverse plus long address gives 0x21
            // (33).
            int cv29Val = 0;

            if (checkBox_CV29_Rev.Checked) cv29Val |= 0x01;
            if (checkBox_CV29_SpeedStep.Checked) cv29Val |= 0x02;
            if (checkBox_CV29_RailCom.Checked) cv29Val |= 0x08;
            if (comboBox_SpeedCurveEnable.SelectedIndex == 1) cv29Val |= 0x10;
            if (checkBox_CV29_LongAddr.Checked) cv29Val |= 0x20;
            if (checkBox_CV29_Analog.Checked) cv29Val |= 0x04;

            UpdateCVItem(29, cv29Val);
        }

        //------------------------------[ AUX Head ]------------------------------------------
        private void comboBox_AUX_Head_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The head and tail combo indexes are stored as they are in CVs 185 and 186.
            UpdateCVItem(185, comboBox_AUX_Head.SelectedIndex);
        }

        //------------------------------[ AUX Tail ]------------------------------------------
        private void comboBox_AUX_Tail_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateCVItem(186, comboBox_AUX_Tail.SelectedIndex);
        }

        //------------------------------[ AUX1~8 ]------------------------------------------
        private void comboBox_AUX_1_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Tag "n" on AUX combo n selects CV 186 + n, from 187 for AUX 1 to 194 for AUX 8, and
            // each case writes its own combo's index; a Tag outside "1" to "8" writes nothing.
            switch( (((System.Windows.Forms.ComboBox)sender).Tag).ToString() )
            {
                case "1":
                    UpdateCVItem(187, comboBox_AUX_1.SelectedIndex);
                    break;
                case "2":
                    UpdateCVItem(188, comboBox_AUX_2.SelectedIndex);
                    break;
                case "3":
                    UpdateCVItem(189, comboBox_AUX_3.SelectedIndex);
                    break;
                case "4":
                    UpdateCVItem(190, comboBox_AUX_4.SelectedIndex);
                    break;
                case "5":
                    UpdateCVItem(191, comboBox_AUX_5.SelectedIndex);
                    break;
                case "6":
                    UpdateCVItem(192, comboBox_AUX_6.SelectedIndex);
                    break;
                case "7":
                    UpdateCVItem(193, comboBox_AUX_7.SelectedIndex);
                    break;
                case "8":
                    UpdateCVItem(194, comboBox_AUX_8.SelectedIndex);
                    break;
            }

        }



        //------------------------------------------------------------------------
        private void fileFToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // The submenu is rebuilt from settings each time the File menu opens, and it is hidden
            // when CheckRecentFiles reports none.
            if (gAppSettings.CheckRecentFiles())
            {
                recentFilesToolStripMenuItem.Visible = true;
                //DropDownItemが何通りかありえるので最初に全部削除。
                for (int i = this.recentFilesToolStripMenuItem.DropDownItems.Count - 1; i >= 0; i--)
                {
                    this.recentFilesToolStripMenuItem.DropDownItems[i].Dispose();
                }
                this.recentFilesToolStripMenuItem.DropDownItems.Clear();

                // Slots are read in order and the loop stops at the first empty one. A path
                // already listed is skipped, so slots A, B, A, then an empty slot give two items,
                // A and B.
                for (int i = 0; i < ParamManager.MaxRecentFiles; i++)
                {
                    if (gAppSettings.GetRecentFile(i) != "")
                    {
                        //Check duplicate items
                        bool checkDuplicated = false;
                        for (int j = 0; j < this.recentFilesToolStripMenuItem.DropDownItems.Count; j++)
                        {
                            if (gAppSettings.GetRecentFile(i) == this.recentFilesToolStripMenuItem.DropDownItems[j].Text)
                            {
                                checkDuplicated = true;
                                break;
                            }
                        }

                        if (checkDuplicated == false)
                        {
                            ToolStripMenuItem item = new ToolStripMenuItem(gAppSettings.GetRecentFile(i));
                            // The Tag keeps the slot number, which the click handler uses to read
                            // the path back from settings.
                            item.Tag = i;
                            item.Click += new System.EventHandler(RecentlyUsedFilesToolStripMenuItem_Click);
                            this.recentFilesToolStripMenuItem.DropDownItems.Add(item);

                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
            else
            {
                recentFilesToolStripMenuItem.Visible = false;
            }
        }

        //------------------------------------------------------------------------
        private void RecentlyUsedFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            // The path is read from the settings slot at click time, not from the menu item's
            // text.
            string filename = gAppSettings.GetRecentFile((int)menuItem.Tag);
            if (File.Exists(filename))
            {
                OpenProjectFile(filename);
            }
            else
            {
                // A missing file is reported by its file name only, not its full path.
                MessageBox.Show("Not Found " + Path.GetFileName(filename));
            }
        }

        //------------------------------------------------------------------------
        private void toolStripButton_Debug_Click(object sender, EventArgs e)
        {
            short[] short_buf = new short[100];
            short[] output_array = new short[100];

            for (int i = 0; i < 100; i++) short_buf[i] = (short)(i + 1);

            for (int i = 0; i < 72; i++)
            {
                System.Console.WriteLine(i.ToString() + ": " + output_array[i].ToString());
            }
        }

        //------------------------------------------------------------------------
        private void listView_SoundFlow_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Selected rows get a light gray background and unselected odd rows lavender; even
            // unselected rows get no fill here.
            if (e.Item.Selected)
            {
                //item is selected
                e.Graphics.FillRectangle(Brushes.LightGray, e.Bounds);
            }
            else
            {
                //item is not selected
                if (e.ItemIndex % 2 > 0)
                    e.Graphics.FillRectangle(Brushes.Lavender, e.Bounds);
            }


            //draw text
            string mStr;
            // A new Font and brush are created on every subitem draw and disposed at the end.
            System.Drawing.Brush mBrush = new SolidBrush(Color.Black);
            Font mFont = new Font("Arial", 8, FontStyle.Regular);

            //Japanese Sutate
            if (e.ColumnIndex == 1)
            {
                // Column 1 holds the command code and is shown by its Japanese or English name,
                // following the LANG setting. When the lookup returns an empty string the raw code
                // is shown with a "!!" prefix, so "XYZ" appears as "!!XYZ".
                string flwName = e.SubItem.Text.Trim();
                if (gAppSettings.GetParam("LANG") == "ja")
                    mStr = DSCommon.GetCommand_JPName(flwName);     //Japanese Sutate name
                else
                    mStr = DSCommon.GetCommand_ENGName(flwName);    //English Sutate name
                if (mStr == "") mStr = "!!" + flwName;
                e.Graphics.DrawString(mStr, mFont, mBrush, e.Bounds);
            }
            else //0:File, 1:Station Name, 2:Param1, 3:Param2, 4:Propaty
            {

                // Other columns are described from the row's lowercased command, the column index
                // and the cell text; an empty description falls back to the raw text, and both
                // paths prepend a space.
                if (gAppSettings.GetParam("LANG") == "ja")
                    mStr = DSCommon.GetParamDescription(e.Item.SubItems[1].Text.ToLower(), e.ColumnIndex, e.SubItem.Text.Trim());
                else
                    mStr = DSCommon.GetParamDescriptionENG(e.Item.SubItems[1].Text.ToLower(), e.ColumnIndex, e.SubItem.Text.Trim());

                if (mStr != "")
                {
                    e.Graphics.DrawString(" " + mStr, mFont, mBrush, e.Bounds);
                }
                else
                {
                    e.Graphics.DrawString(" " + e.SubItem.Text.Trim(), mFont, mBrush, e.Bounds);
                }
            }
            mBrush.Dispose();
            mFont.Dispose();
        }

        //------------------------------------------------------------------------
        private void listView_SoundFlow_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Column headers keep the standard drawing while subitems are drawn by hand above.
            e.DrawDefault = true;
        }

        //------------------------------------------------------------------------
        private void buttonOpenAsDrive_Click(object sender, EventArgs e)
        {
            // Runs the same search, reset and search-again sequence as the firmware download,
            // without copying anything.
            if (SearchRP2040Drive() == "")
            {
                if (ResetRP2040())
                    SearchRP2040Drive();
            }
        }

        
        //------------------------------------------------------------------------
        private void Button_TestRun_Click(object sender, EventArgs e)
        {
        }

        //------------------------------------------------------------------------
        private void overwriteProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An empty SavedFileName means the project has no file yet, so the Save As handler
            // runs instead.
            if (SavedFileName == "")
            {
                //Save As
                saveProjectToolStripMenuItem_Click(sender, e);
            }
            else
            {
                SaveProject(SavedFileName);
            }
        }

        private void selectAllFlowItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listView_SoundFlow.Items)
            {
                item.Selected = true;
            }
        }

        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewFileTree.SelectedItems.Count > 0)
            {
                int fileListIndex = GetFileListIndex(listViewFileTree.SelectedItems[0].SubItems[0].Text);
                if (fileListIndex >= 0)
                {
                    // strName only seeds the dialog's suggested file name.
                    string strName = mDataList[fileListIndex].mFileName;

                    SaveFileDialog dlg = new SaveFileDialog();

                    dlg.CheckFileExists = false;
                    dlg.OverwritePrompt = true;
                    dlg.FileName = strName;
                    dlg.Title = "Import Wave and Sound Flow";
                    dlg.Filter = "Wave file(*.wav)|*.wav;|Sound flow file(*.csv)|*.csv|text file(*.txt)|*.txt";
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // The stored bytes are written unchanged whatever filter is chosen, so the
                        // extension picked does not convert the data.
                        System.IO.File.WriteAllBytes(dlg.FileName, mDataList[fileListIndex].mMemory.ToArray());
                    }
                }
            }
        }

        private void importFromSsdxFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.Filter = "Sound file(*.ssdx)|*.ssdx|All files(*.*)|*.*";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                FormImportSSDX formImportSSDX = new FormImportSSDX();

                formImportSSDX.checkedListBox_ssdx.Items.Clear();

                //read zip
                using (FileStream zipToOpen = new FileStream(dlg.FileName, FileMode.Open, FileAccess.Read))
                {
                    // Entry names are decoded as Shift_JIS. The archive is opened once here to
                    // list entries and again after the dialog, each time over a new read-only
                    // stream.
                    ZipArchive zipArchive = new ZipArchive(zipToOpen, ZipArchiveMode.Read, false, Encoding.GetEncoding("shift_jis"));
                    {
                        foreach (ZipArchiveEntry entry in zipArchive.Entries)
                        {
                            String ext = Path.GetExtension(entry.Name).ToLower();
                            // Only .wav and .csv entries, in any letter case, are offered, and
                            // each is listed by its full path.
                            if (ext == ".wav" || ext == ".csv")
                            {
                                formImportSSDX.checkedListBox_ssdx.Items.Add(entry.FullName);
                            }
                        }
                        zipArchive.Dispose();
                    }
                }



                if (formImportSSDX.ShowDialog() == DialogResult.OK)
                {
                    using (FileStream zipToOpen = new FileStream(dlg.FileName, FileMode.Open, FileAccess.Read))
                    {
                        ZipArchive zipArchive = new ZipArchive(zipToOpen, ZipArchiveMode.Read, false, Encoding.GetEncoding("shift_jis"));
                        {
                            foreach (String fileName in formImportSSDX.ImportingFiles)
                            {
                                // GetEntry matches the full entry path, which the list shows.
                                ZipArchiveEntry entry = zipArchive.GetEntry(fileName);

                                if (entry == null)
                                {
                                    System.Console.WriteLine("Not Found" + fileName + " in the " + dlg.FileName);
                                    continue;
                                }
                                else
                                {
                                    // AddFileListViewItem reads each entry while the archive is
                                    // still open; the archive is disposed only after the loop.
                                    AddFileListViewItem(entry);
                                }
                            }
                            zipArchive.Dispose();
                            // The file list view is rebuilt once, after all chosen entries are
                            // added.
                            UpdateAllFileListView();
                        }
                    }

                }
            }
            dlg.Dispose();
        }

        private void listViewFileTree_MouseDown(object sender, MouseEventArgs e)
        {
        }

        //codes below are for listViewFileTree.
        //------------------------------------------------------------------------
        private void toolStripMenuItem16_Click(object sender, EventArgs e)
        {
            // The menu item's Tag must hold an unsigned number, since uint.Parse throws on
            // anything else; the value becomes the first selected file's volume.
            uint value = uint.Parse(((ToolStripMenuItem)sender).Tag.ToString());
            if (listViewFileTree.SelectedItems.Count > 0)
            {
                int fileListIndex = GetFileListIndex(listViewFileTree.SelectedItems[0].SubItems[0].Text);
                if( fileListIndex >=0 )
                {
                    mDataList[fileListIndex].mVolume = value;
                    UpdateOneFileListView(mDataList[fileListIndex]);
                    // Update repaints the invalidated area at once instead of waiting for the next
                    // paint message.
                    listViewFileTree.Update();
                }
            }
        }

        private void exportUF2SoundDataWithFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        //codes below are for listViewFlowTree.
        //------------------------------------------------------------------------
        private void listViewFlowTree_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when the selection is cleared, and then only this
            // call runs.
            SaveSoundFlowTemp(false);

            if (listViewFlowTree.SelectedItems.Count > 0)
            {
                int fileListIndex = GetFileListIndex(listViewFlowTree.SelectedItems[0].SubItems[0].Text);
                if (fileListIndex >= 0)
                {
                    // A second call, with true, comes just before the newly selected flow is
                    // loaded into the editor.
                    SaveSoundFlowTemp(true);
                    OpenSoundFlow(mDataList[fileListIndex],fileListIndex);
                }
            }
        }
    
        //------------------------------------------------------------------------
        private void contextMenuSoundFlowView_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        //------------------------------------------------------------------------
        private void toolStripMenuItem_DeleteFlow_Click(object sender, EventArgs e)
        {
            SaveSoundFlowTemp(false);

            // Names are collected first because each RemoveAt shifts the later indexes; each name
            // is looked up again at removal time.
            String[] FileNames = new String[0];

            if (listViewFlowTree.SelectedItems.Count > 0)
            {
                for ( int i = 0; i < listViewFlowTree.SelectedItems.Count; i++ )
                {
                    System.Array.Resize(ref FileNames, FileNames.Length+1);
                    FileNames[FileNames.Length-1] = listViewFlowTree.SelectedItems[i].SubItems[0].Text;
                }
            }
            else
            {
                return;
            }

            // On No or Cancel nothing is removed, but sizes and the file list are still refreshed
            // below.
            if( MessageBox.Show("Would you like to delete selected file?",
                "File delete",
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button2,
                    MessageBoxOptions.RightAlign) == DialogResult.Yes
                )
            {
                for (int i = 0; i < FileNames.Length; i++)
                {
                    int fileListIndex = GetFileListIndex(FileNames[i]);
                    if (fileListIndex >= 0)
                    {
                        mDataList.RemoveAt(fileListIndex);
                    }
                }

                // The flow editor is emptied, since the flow it showed may have been deleted.
                mLastSelectedSoundFlowName = "";
                listView_SoundFlow.Items.Clear();
            }
            GetFileSizeAll();
            UpdateAllFileListView();
        }

        //------------------------------------------------------------------------
        private void toolStripMenuItem15_Click(object sender, EventArgs e)
        {
            //input file name and copy
            if(listViewFlowTree.SelectedItems.Count>0)
            {
                // index is the row position in the flow tree, used to update its text;
                // fileListIndex is the position in mDataList.
                int index = listViewFlowTree.SelectedItems[0].Index;
                int fileListIndex = GetFileListIndex(listViewFlowTree.SelectedItems[0].SubItems[0].Text);
                if (listViewFlowTree.SelectedItems.Count == 0 || fileListIndex < 0) return;

                FormInputDlg dlg = new FormInputDlg();
                dlg.Text = "Rename file";
                dlg.label_Input.Text ="Enter new file name";
                dlg.textBox1.Text = mDataList[fileListIndex].mFileName;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    SaveSoundFlowTemp(true);
                    string str = dlg.textBox1.Text;
                    // An empty name is ignored, and a name another file already has is refused, as
                    // in the duplicate handler.
                    if (str != "" && GetFileListIndex(str) >= 0 && GetFileListIndex(str) != fileListIndex)
                    {
                        MessageBox.Show("Already registered! Can't rename.");
                    }
                    else if (str != "")
                    {
                        // Unlike duplication, the new name is not forced to a .csv extension.
                        mDataList[fileListIndex].mFileName = str;
                        listViewFlowTree.Items[index].Text = str;
                    }
                    // The flow is reopened after the dialog even when the rename was refused.
                    OpenSoundFlow(mDataList[fileListIndex], fileListIndex);
                }
            }
        }

        //------------------------------------------------------------------------
        private void toolStripMenuItem23_Click(object sender, EventArgs e)
        {
            SaveSoundFlowTemp(false);

            if (listViewFlowTree.SelectedItems.Count > 0)
            {
                int index = listViewFlowTree.SelectedItems[0].Index;
                int fileListIndex = GetFileListIndex(listViewFlowTree.SelectedItems[0].SubItems[0].Text);
                if (listViewFlowTree.SelectedItems.Count == 0 || fileListIndex < 0) return;

                FormInputDlg dlg = new FormInputDlg();
                dlg.Text = "Duplicated file name";
                dlg.label_Input.Text = "Enter new duplicated file name";
                dlg.textBox1.Text = mDataList[fileListIndex].mFileName;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    string strNewFileName = dlg.textBox1.Text;
                    if (strNewFileName != "")
                    {
                        //拡張子が違う場合はcsvにする。
                        if (Path.GetExtension(strNewFileName) != ".csv")
                        {
                            // Any other extension is replaced, and a directory part is dropped:
                            // "flow2.txt" and "flow2" both become "flow2.csv". The compare is
                            // case-sensitive, so "A.CSV" becomes "A.csv".
                            strNewFileName = Path.GetFileNameWithoutExtension(strNewFileName) + ".csv";
                        }

                        // Names are checked without any directory part, the same form that is
                        // stored in mFileName.
                        if (GetFileListIndex(Path.GetFileName(strNewFileName)) >= 0)
                        {
                            MessageBox.Show("Already registered! Can't copy.");
                            return;
                        }

                        if (Path.GetExtension(strNewFileName) == ".csv")
                        {
                            ////////以下は複製
                            DataFileClass target = new DataFileClass();
                            target.mFileName = Path.GetFileName(strNewFileName);
                            // The source's bytes are copied into the new entry's stream, and the
                            // file size is taken from the result.
                            target.mMemory.Write(mDataList[fileListIndex].mMemory.ToArray(), 0, (int)mDataList[fileListIndex].mMemory.Length);
                            target.mFileSize = (int)target.mMemory.Length;
                            target.mWavLength = 0;
                            target.mWavChannel = 0;
                            target.mWavBit = 99;
                            target.mWavSampleRate = 0;
                            target.mFileType = "csv";
                            mDataList.Add(target);
                            GetFileSizeAll();
                            // Size totals and the file list are refreshed once the copy has been
                            // added.
                            UpdateAllFileListView();
                        }
                    }
                }
            }
        }

        private void toolStripMenuItemSoundFlowExport_Click(object sender, EventArgs e)
        {
            // SaveSoundFlowTemp runs before the selected entry's mMemory is read for export.
            SaveSoundFlowTemp(false);

            if (listViewFlowTree.SelectedItems.Count > 0)
            {
                int fileListIndex = GetFileListIndex(listViewFlowTree.SelectedItems[0].SubItems[0].Text);
                if (fileListIndex >= 0)
                {
                    string strName = mDataList[fileListIndex].mFileName;

                    SaveFileDialog dlg = new SaveFileDialog();

                    dlg.CheckFileExists = false;
                    dlg.OverwritePrompt = true;
                    dlg.FileName = strName;
                    dlg.Title = "Export Sound Flow";
                    dlg.Filter = "Sound flow file(*.csv)|*.csv|text file(*.txt)|*.txt";
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // As in the file export, the bytes are written exactly as stored.
                        System.IO.File.WriteAllBytes(dlg.FileName, mDataList[fileListIndex].mMemory.ToArray());
                    }
                }

            }
        }
    }
}
