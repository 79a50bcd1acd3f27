/*
 * Part of the main form that measures the project's files against a 0xF00000-byte budget, imports
 * dropped files, finds the RP2040 boot drive and copies an exported UF2 to it, restores and saves
 * the window layout and app settings, edits the sound-flow ListView rows, and keeps the sound
 * info, WAV volume table and CV defaults as in-memory files in mDataList. Most methods share
 * mDataList, gAppSettings, gSoundDataSettings and volumeManager. The Set* methods serialize their
 * settings into an mDataList entry, so they must run before ExportUF2 packs the list, as the
 * direct-export handler does.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace OblaRio
{

    public partial class Form1 : Form
    {
        #region "容量計算"
        /// <summary>
        /// Returns the factor applied to a WAV's file size to estimate its stored size. For 96000,
        /// 48000, 44100, 22050 and 11025 Hz the factor is the stored rate over the source rate:
        /// 96000/3 and 48000*2/3 give 32000, and 44100, 22050 and 11025 times 320/441 give 32000,
        /// 16000 and 8000. 8000, 16000, 32000 and any other rate keep 1.0. A Channel of 1 halves
        /// the factor and other values leave it. Example: 44100 Hz with Channel 1 gives
        /// 320/441*0.5, about 0.363.
        /// </summary>
        private float GetWavFileSizeRatio(uint Channel, uint SampleRate)
        {
            float f = 1.0f;
            switch (SampleRate)
            {
                case 96000: f *= 1.0f / 3.0f; break;
                case 48000: f *= 2.0f / 3.0f; break;
                case 44100: f *= 320.0f / 441.0f; break;
                case 22050: f *= 320.0f / 441.0f; break;
                case 11025: f *= 320.0f / 441.0f; break;
                case 8000:
                    break;
                case 16000:
                    break;
                case 32000:
                    break;
            }
            if (Channel == 1)
            {
                f *= 0.5f;
            }

            return f;
        }

        /// <summary>
        /// Sums the estimated stored size of every registered file, scaling WAV entries by
        /// GetWavFileSizeRatio and taking others as they are. It shows the total against the budget
        /// in the status bar and the info labels, and returns it truncated to int.
        /// </summary>
        private int GetFileSizeAll()
        {
            int siz = 0;

            float fileSize = 0;
            foreach (DataFileClass data in mDataList)
            {
                if (data.mFileType == "wav")
                {
                    float ratio = GetWavFileSizeRatio(data.mWavChannel, data.mWavSampleRate);
                    fileSize += data.mFileSize * ratio;
                }
                else
                {
                    fileSize += data.mFileSize;
                }
            }
            siz = (int)fileSize;

            toolStatusLabel_FileSizeSum.Width = 150;
            // The budget is 15,728,640 bytes. The percentage is truncated, so 7,864,320 bytes
            // shows 50%. Anything from 15,728,640 bytes up reaches 100 and gets the [ERROR] mark,
            // while 15,700,000 still shows 99% without it.
            const double memsiz = 0xF00000;
            int pers = (int)((float)siz / memsiz * 100);
            if (pers > 99)
            {
                toolStatusLabel_FileSizeSum.Text = "Memory usage " + pers.ToString() + "% [ERROR]";
            } else
            {
                toolStatusLabel_FileSizeSum.Text = "Memory usage " + pers.ToString() + "%";
            }

            label_SoundDataSize.Text = siz.ToString("#,0") + " bytes";
            label_FileNums.Text = mDataList.Count.ToString() + "files";
            // P0 formatting rounds while the status text truncates, so near a boundary the two can
            // differ by one; a ratio of 0.996 shows as 99% in the status bar and 100 here.
            label_UsageRate.Text = ((float)siz / memsiz).ToString("P0");

            return siz;
        }

        /// <summary>
        /// RP2040に書き込むWAVファイルデータのサイズを求める
        /// </summary>
        private uint GetWavSize(uint inSampleRate, uint inWavSize)
        {
            uint newSize = 0;
            // Unlike GetWavFileSizeRatio, this ignores the channel count and returns 0 for any
            // rate it does not list, 96000 included. 8000, 16000 and 32000 keep their size.
            switch (inSampleRate)
            {
                case 8000:
                case 16000:
                case 32000:
                    newSize = inWavSize;
                    break;
                // Example: 882,000 bytes at 44100 Hz become 320*882000/441 = 640,000 bytes.
                case 11025:
                case 22050:
                case 44100:
                    // The multiply happens before the divide, in ulong, so large inputs do not wrap
                    // around before the division.
                    newSize = (uint)(320UL * inWavSize / 441);
                    break;
                case 48000:
                    // Example: 96,000 bytes at 48000 Hz become 2*96000/3 = 64,000 bytes.
                    newSize = 2 * inWavSize / 3;
                    break;
                default:
                    newSize = 0;
                    break;
            }
            return newSize;
        }

        /// <summary>
        /// Maps a sample rate and a bit/channel pair to a numeric type code, returned as a string.
        /// Rates fall into three groups (32000/44100/48000, 16000/22050 and 8000/11025), each
        /// owning four consecutive codes starting at 128, 132 and 136. Any rate or pair not listed
        /// gives "0".
        /// </summary>
        private string GetWavType(uint inBit, uint inChannel, uint inSampleRate)
        {
            int wType = 0;

            switch (inSampleRate)
            {
                case 32000:
                case 44100:
                case 48000:
                    // The key packs both inputs as inChannel*100 + inBit, so only inChannel 0 or 1
                    // with inBit 8 or 16 can match. For example, inChannel 1 and inBit 16 give
                    // 116, which selects 129 here, 133 in the next group and 137 in the last.
                    switch (inChannel * 100 + inBit)
                    {
                        case 16: wType = 128; break;
                        case 116: wType = 129; break;
                        case 8: wType = 130; break;
                        case 108: wType = 131; break;
                    }
                    break;
                case 16000:
                case 22050:
                    switch (inChannel * 100 + inBit)
                    {
                        case 16: wType = 132; break;
                        case 116: wType = 133; break;
                        case 8: wType = 134; break;
                        case 108: wType = 135; break;
                    }
                    break;
                case 8000:
                case 11025:
                    switch (inChannel * 100 + inBit)
                    {
                        case 16: wType = 136; break;
                        case 116: wType = 137; break;
                        case 8: wType = 138; break;
                        case 108: wType = 139; break;
                    }
                    break;
                default:
                    wType = 0;
                    break;
            }

            return wType.ToString();
        }

        /// <summary>
        /// Deletes a directory tree depth first: its files, then each subdirectory by recursion,
        /// then the directory itself, so the final non-recursive Directory.Delete finds it empty. A
        /// missing path is a no-op, and IO errors from the framework calls propagate to the caller.
        /// </summary>
        private static void DeleteFolderAll(string targetDirectoryPath)
        {
            if (Directory.Exists(targetDirectoryPath) == false)
            {
                return;
            }

            //ファイルを削除
            foreach (string file in Directory.GetFiles(targetDirectoryPath))
            {
                // Resetting the attributes to Normal clears ReadOnly, which File.Delete would
                // otherwise refuse.
                File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }

            //ディレクトリを削除(再帰を使用)
            foreach (string dir in Directory.GetDirectories(targetDirectoryPath))
            {
                DeleteFolderAll(dir);
            }

            //誰もいなくなったら自身を削除
            Directory.Delete(targetDirectoryPath, false);
        }
        #endregion

        #region "メニューから呼ばれるイベント:ファイルドロップ，About，UF2出力"
        /// <summary>
        /// Only file drops are accepted. Any other data gets the no-drop effect, so DragDrop is not
        /// raised for it.
        /// </summary>
        private void Form1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop) == true)
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            // A single file ending in .ssdx, matched in any case, is treated as a project. Several
            // files, even if one of them is .ssdx, all go through RegisterImportFile.
            if ((files.Length == 1) && (Path.GetExtension(files[0]).ToLower() == ".ssdx"))
            {   //プロジェクトファイルドロップ
                if (mDataList.Count == 0)
                {   //何も登録ファイルが無い状態だったらそのままロードする
                    OpenProjectFile(files[0]);
                }
                else
                {   //何か登録ファイルがあったら新たにインスタンスを立てて表示する
                    // Loading here would replace the files already registered, so the project
                    // opens in a new instance of this executable. The path is quoted so that
                    // spaces stay inside one argument.
                    System.Diagnostics.Process.Start(Application.ExecutablePath, "\"" + files[0] + "\"");
                }
            }
            else
            {   //ファイルが指定されたら読み込む
                foreach (string droppedFile in files)
                {
                    RegisterImportFile(droppedFile);
                }

                // The size labels and the list are refreshed once, after the whole batch has been
                // registered.
                GetFileSizeAll();
                UpdateAllFileListView();
            }
        }

        private void informationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //情報を表示するフォームを起動
            FormInfo iForm = new FormInfo();
            // The version comes from the executing assembly's metadata. The dialog is modal, so
            // the handler returns only after it closes.
            iForm.label_version.Text = "Version " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            iForm.ShowDialog();
        }


        /// <summary>
        /// Returns the root of the first logical drive, such as E:\, that is removable, has
        /// INFO_UF2.TXT and INDEX.HTM at its root and has the volume label RPI-RP2. It returns an
        /// empty string when no drive matches, and callers test for that to detect absence.
        /// </summary>
        private string SearchRP2040Drive()
        {
            string[] strDrivesName = Directory.GetLogicalDrives();
            string retString = "";

            foreach (string strDrive in strDrivesName)
            {
                //driveInfoを作る
                DriveInfo driveInfo = new DriveInfo(strDrive.Substring(0, 1));
                // The && chain short-circuits from left to right, so the file and volume-label
                // checks run only on removable drives. The root string from GetLogicalDrives
                // already ends in a separator, so the file name is appended directly.
                if ((driveInfo.DriveType == DriveType.Removable) && File.Exists(strDrive + "INFO_UF2.TXT") && File.Exists(strDrive + "INDEX.HTM") && (driveInfo.VolumeLabel == "RPI-RP2"))
                {   //リムーバブルメディア　かつ　INFO_UF2.TXT/INDEX.HTMがある
                    retString = strDrive;
                    break;
                }
            }

            return retString;
        }


        private void exportDirectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!CheckMainCsv())
            {
                MessageBox.Show("Not found main.csv. Can't export.");
                return;
            }

            //RP2040駆動
            string recvDrive = SearchRP2040Drive();
            // ResetRP2040 runs only when no drive was found, and the search repeats only if it
            // reports success. Otherwise recvDrive stays empty and the last else reports the
            // decoder as not found.
            if ((recvDrive == "") && ResetRP2040())
            {   //成功したらドライブを再取得
                recvDrive = SearchRP2040Drive();
            }

            if (recvDrive != "")
            {   //RP2040ドライブがある
                DialogResult question = DialogResult.Yes;
                // With PROGRAM.WARNING set (the settings dialog's ignore-warning checkbox),
                // question stays Yes and programming starts without a prompt. Otherwise the prompt
                // defaults to No.
                if (!this.gAppSettings.GetParamBool("PROGRAM.WARNING"))
                {
                    question = MessageBox.Show("Found SmileSound Decoder (" + recvDrive + ").\nCould you start to program Sound Data?",
                                                "Program to SmileSound",
                                                MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Warning,
                                                MessageBoxDefaultButton.Button2);
                }

                if (question == DialogResult.Yes)
                {
                    // Drive polling is paused for the whole export and copy. It is restarted at
                    // the end, including after a failed export.
                    timerDriveSearch.Stop();
                    FormProgress iForm = new FormProgress();
                    iForm.Show(this);

                    iForm.progressBarMain.Value = 0;
                    // The UF2 is built in the temp folder first. It is removed before building, so
                    // a leftover file is not copied, and again after copying.
                    string temporaryUpFilename = Path.GetTempPath() + "/NEW.UF2";
                    if (File.Exists(temporaryUpFilename))
                    {
                        File.Delete(temporaryUpFilename);
                    }

                    iForm.labelDescription.Text = "Exporting Data...";
                    //Save edited sound flow data and current information, as Export UF2 does.
                    SaveSoundFlowTemp(false);
                    // These calls put the current sound info and CV values into mDataList as
                    // in-memory files so that ExportUF2 packs them. CVDEFAULTFILE is the entry
                    // name GetCVDataInfo reads back.
                    SetSoundDataInfo();
                    SetCVDataInfo(CVDEFAULTFILE);
                    bool result = ExportUF2(temporaryUpFilename, false);
                    // When ExportUF2 reports failure nothing is copied, but the temp file is still
                    // cleaned up below.
                    if (result == false)
                    {
                        MessageBox.Show("Found errors.");
                    }
                    else
                    {
                        iForm.labelDescription.Text = "Copying to SmileSound...";
                        FileInfo aFileInfo = new FileInfo(temporaryUpFilename);
                        FileInfo newFileInfo = new FileInfo(recvDrive + "NEW.UF2");
                        // The callback writes each progress value straight to the progress bar
                        // while the file is copied to NEW.UF2 at the drive root.
                        FileInfoExtensions.CopyTo(aFileInfo, newFileInfo, (x) =>
                        {
                            iForm.progressBarMain.Value = x;
                        });
                    }

                    if (File.Exists(temporaryUpFilename))
                    {
                        File.Delete(temporaryUpFilename);
                    }

                    iForm.Dispose();
                    timerDriveSearch.Start();
                }
            }
            else
            {
                MessageBox.Show("Not found SmileSound.");
            }
        }
        #endregion

        #region "初期化設定"
        private void Form1_Load(object sender, EventArgs e)
        {
            //ソースフロー編集エリアは普通に編集できない
            this.listView_SoundFlow.LabelEdit = false;

            //SSB画面保存値を読み込む
            if (gAppSettings.GetParam("Windows-X") == "")
            {
                // When Windows-X is empty, a fixed 1280x860 size is used and none of the other
                // layout keys are read.
                this.Width = 1280;
                this.Height = 860;
            }
            else
            {
                int panH = 0;
                int viwH = 0;
                // X, Y, W and H use int.Parse, so they must hold integers once Windows-X is set.
                // The two panel keys use TryParse and fall back to 0 on bad text.
                int posX = int.Parse(gAppSettings.GetParam("Windows-X"));
                int posY = int.Parse(gAppSettings.GetParam("Windows-Y"));
                int sizW = int.Parse(gAppSettings.GetParam("Windows-W"));
                int sizH = int.Parse(gAppSettings.GetParam("Windows-H"));
                int.TryParse(gAppSettings.GetParam("InnerBottomPanel-H"), out panH);
                int.TryParse(gAppSettings.GetParam("InnerBottomPanel-W"), out viwH);

                // Coordinates of 0 or less are not applied, so in that case the form keeps its
                // designer position.
                if (posX > 0)
                {
                    this.Left = posX;
                }
                if (posY > 0)
                {
                    this.Top = posY;
                }
                // A zero value falls back to a default: 1280x960 for the window (not the 860
                // height of the first-run branch), 240 for panel2 and 450 for listViewFlowTree.
                // The listViewFlowTree width is stored under InnerBottomPanel-W.
                this.Width = ((sizW == 0) ? 1280 : sizW);
                this.Height = ((sizH == 0) ? 960 : sizH);
                panel2.Height = ((panH == 0) ? 240 : panH);
                listViewFlowTree.Width = ((viwH == 0) ? 450 : viwH);
            }

            this.Text = "EvviFen SoundProgrammer";
            label_DecoderVer.Text = "Unknown";

            //デバッグウィンドウは最初は隠す。
            tabControl1.TabPages.Remove(tabPageDEBUG);

            //空のプロジェクトを作る
            ClearProject();

            //選択デコーダフィルターを初期化する
            cBox_SelectedDecoder.SelectedIndex = 0;
            // LoadFirmwares is called explicitly with index 0, which picks the *MTC21*.uf2
            // pattern.
            LoadFirmwares(cBox_SelectedDecoder.SelectedIndex);


            //ファンクションを初期化
            checkedListBox_fnc_DCCEMU.Items.Clear();
            // Adds F0 through F31, 32 entries in order, after clearing whatever the list held.
            for (int i = 0; i < 32; i++)
            {
                checkedListBox_fnc_DCCEMU.Items.Add("F" + i.ToString());
            }
        }

        /// <summary>
        /// Lists the .uf2 files in the firmware folder under the startup path whose names match the
        /// pattern for decoder filter index 0 to 3. Any other index uses every *.uf2. If the folder
        /// is missing, the list box is left exactly as it was, not cleared.
        /// </summary>
        private void LoadFirmwares(int inDecoderFilter)
        {
            string exceptionFilter = "*.uf2";
            switch (inDecoderFilter)
            {
                case 0: exceptionFilter = "*MTC21*.uf2"; break;
                case 1: exceptionFilter = "*Next18*.uf2"; break;
                case 2: exceptionFilter = "*SLIM*.uf2"; break;
                case 3: exceptionFilter = "*SSB*.uf2"; break;
            }

            //フォルダ名からuf2ファイルを列挙・追加する
            if (Directory.Exists(Application.StartupPath + "\\firmware"))
            {
                string[] fwName = Directory.GetFiles(Application.StartupPath + "\\firmware", exceptionFilter);
                listBox_Firmwares.Items.Clear();
                foreach (string name in fwName)
                {
                    listBox_Firmwares.Items.Add(Path.GetFileName(name));
                }

                if (listBox_Firmwares.Items.Count > 0)
                {
                    // Selects the last entry in the order Directory.GetFiles returned, and that
                    // method does not guarantee any sort order.
                    listBox_Firmwares.SelectedIndex = listBox_Firmwares.Items.Count - 1;
                }
            }
        }
        #endregion

        #region "ソースフロー編集(ListView 編集含む)"
        /// <summary>
        /// Builds the label names for FlowItemEditForm from column 2 of each row whose command
        /// column reads label in any case, joined by newlines. A newline is added whenever the
        /// label row is not the last row of the list. So rows label A, echo, label B, echo give
        /// "A\nB\n", ending in a newline.
        /// </summary>
        private string GetLabels()
        {
            string lbls = "";
            for (int i = 0; i < listView_SoundFlow.Items.Count; i++)
            {
                if (listView_SoundFlow.Items[i].SubItems[1].Text.ToLower() == "label" && listView_SoundFlow.Items[i].SubItems.Count > 2)
                {
                    lbls += listView_SoundFlow.Items[i].SubItems[2].Text;
                    if (i < listView_SoundFlow.Items.Count - 1)
                    {
                        lbls += "\n";
                    }
                }
            }
            return lbls;
        }

        /// <summary>
        /// Edits the first selected sound-flow row in FlowItemEditForm. Column 1 is the command and
        /// columns 2 to 4 hold up to three parameters. These go both into the form's combo boxes
        /// and into flow_parameters[0..3], with "" for any missing column.
        /// </summary>
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            if (listView_SoundFlow.SelectedItems.Count > 0)
            {
                ListViewItem selItemA = listView_SoundFlow.SelectedItems[0];
                int selIndexA = listView_SoundFlow.SelectedItems[0].Index;

                FlowItemEditForm siForm = new FlowItemEditForm(mDataList, GetLabels());
                siForm.comboBox_Command.Text = selItemA.SubItems[1].Text.Trim();
                siForm.flow_parameters[0] = selItemA.SubItems[1].Text.Trim();

                if (selItemA.SubItems.Count > 2)
                {
                    siForm.comboBox_Param1.Text = selItemA.SubItems[2].Text;
                    siForm.flow_parameters[1] = selItemA.SubItems[2].Text;
                }
                else
                {
                    siForm.flow_parameters[1] = "";
                }

                if (selItemA.SubItems.Count > 3)
                {
                    siForm.comboBox_Param2.Text = selItemA.SubItems[3].Text;
                    siForm.flow_parameters[2] = selItemA.SubItems[3].Text;
                }
                else
                {
                    siForm.flow_parameters[2] = "";
                }

                if (selItemA.SubItems.Count > 4)
                {
                    siForm.comboBox_Param3.Text = selItemA.SubItems[4].Text;
                    siForm.flow_parameters[3] = selItemA.SubItems[4].Text;
                }
                else
                {
                    siForm.flow_parameters[3] = "";
                }

                // ApplyNewCommand receives the command lowercased, after flow_parameters has been
                // filled.
                siForm.ApplyNewCommand(selItemA.SubItems[1].Text.ToLower());

                if (siForm.ShowDialog(this) == DialogResult.OK)
                {
                    // On OK the command is taken from the combo box text, not from
                    // flow_parameters[0], and the parameters from flow_parameters[1..3]. Each
                    // missing column is appended in turn, so a row that had only an index and a
                    // command ends with five subitems.
                    selItemA.SubItems[1].Text = siForm.comboBox_Command.Text;
                    if (selItemA.SubItems.Count > 2)
                    {
                        selItemA.SubItems[2].Text = siForm.flow_parameters[1];
                    }
                    else
                    {
                        selItemA.SubItems.Add(siForm.flow_parameters[1]);
                    }

                    if (selItemA.SubItems.Count > 3)
                    {
                        selItemA.SubItems[3].Text = siForm.flow_parameters[2];
                    }
                    else
                    {
                        selItemA.SubItems.Add(siForm.flow_parameters[2]);
                    }

                    if (selItemA.SubItems.Count > 4)
                    {
                        selItemA.SubItems[4].Text = siForm.flow_parameters[3];
                    }
                    else
                    {
                        selItemA.SubItems.Add(siForm.flow_parameters[3]);
                    }
                }
            }
        }

        private void buttonAddFlowItem_Click(object sender, EventArgs e)
        {
            // The count is checked before insertion, so the list stops at 128 rows.
            if (listView_SoundFlow.Items.Count >= 128)
            {
                MessageBox.Show("SoundFlow items must be under 128.", "Error!");
                return;
            }

            //選択セルが有ったらそのつぎのじこうに挿入
            if (listView_SoundFlow.SelectedItems.Count > 0)
            {
                int selIndex = listView_SoundFlow.SelectedItems[0].Index;

                // A new row carries an empty index and the command echo with no parameters;
                // UpdateCSVListView then numbers it.
                ListViewItem newItemA = new ListViewItem();
                //index自動
                newItemA.Text = "";

                newItemA.SubItems.Add("echo");

                // Inserting at selIndex + 1 puts the row right after the first selected one. When
                // that is the last row, selIndex + 1 equals Count and the row is appended.
                listView_SoundFlow.Items.Insert(selIndex + 1, newItemA);
                UpdateCSVListView();
            }
            else
            {
                //一番最後のやつに追記
                ListViewItem newItemA = new ListViewItem();
                //index自動
                newItemA.Text = "";

                newItemA.SubItems.Add("echo");

                listView_SoundFlow.Items.Add(newItemA);
                UpdateCSVListView();
            }
        }

        /// <summary>
        /// Writes each row's zero-based position into column 0 and reapplies SetFlowItemBackColor.
        /// Every insert, delete or move must call this afterwards to keep the numbers and colours
        /// in step.
        /// </summary>
        private void UpdateCSVListView()
        {//行数表示とか，ラベルの時には色をつけるとか

            for (int i = 0; i < listView_SoundFlow.Items.Count; i++)
            {
                listView_SoundFlow.Items[i].Text = i.ToString();

                SetFlowItemBackColor(i);
            }
        }

        private void buttonDeleteFlowItem_Click(object sender, EventArgs e)
        {
            //選択されているもの全て消す
            for (int i = listView_SoundFlow.SelectedItems.Count - 1; i >= 0; i--)
            {
                // Removing an item also drops it from SelectedItems, so walking the selection from
                // the end keeps the remaining indices valid; a forward walk would skip items.
                listView_SoundFlow.Items.Remove(listView_SoundFlow.SelectedItems[i]);
            }

            UpdateCSVListView();
        }

        private void buttonUpItem_Click(object sender, EventArgs e)
        {
            //選択されているもの1つを一つ上に入れ替える
            if (listView_SoundFlow.SelectedItems.Count > 0)
            {
                ListViewItem selItem = listView_SoundFlow.SelectedItems[0];
                int selIndex = listView_SoundFlow.SelectedItems[0].Index;
                if (selIndex > 0)
                {
                    // Only the first selected row moves. It is rebuilt as a new item holding
                    // subitems 1 onward, so its column 0 is empty until renumbered. The copy is
                    // inserted above the previous row and selected, then the original is removed.
                    ListViewItem newItemA = new ListViewItem();

                    for (int i = 1; i < selItem.SubItems.Count; i++)
                    {
                        newItemA.SubItems.Add(selItem.SubItems[i]);
                    }

                    // Example: moving row 3 inserts the copy at 2 and pushes the original to 4;
                    // removing the original leaves the moved row at 2.
                    ListViewItem newItemB = listView_SoundFlow.Items.Insert(selIndex - 1, newItemA);
                    newItemB.Selected = true;

                    listView_SoundFlow.Items.Remove(selItem);

                    UpdateCSVListView();
                }
            }
        }

        private void buttonDownItem_Click(object sender, EventArgs e)
        {
            //選択されているもの1つを一つ下に入れ替える
            if (listView_SoundFlow.SelectedItems.Count > 0)
            {
                ListViewItem selItem = listView_SoundFlow.SelectedItems[0];
                int selIndex = listView_SoundFlow.SelectedItems[0].Index;
                if (selIndex < listView_SoundFlow.Items.Count - 1)
                {
                    ListViewItem newItemA = new ListViewItem();

                    for (int i = 1; i < selItem.SubItems.Count; i++)
                    {
                        newItemA.SubItems.Add(selItem.SubItems[i]);
                    }

                    // The original still sits at selIndex when inserting, so selIndex + 2 lands
                    // after the next row. For row 3 the copy goes to 5 and becomes row 4 once the
                    // original is removed. The bound check above keeps selIndex + 2 at most Count,
                    // which is a valid insert position.
                    ListViewItem newItemB = listView_SoundFlow.Items.Insert(selIndex + 2, newItemA);
                    newItemB.Selected = true;

                    listView_SoundFlow.Items.Remove(selItem);

                    UpdateCSVListView();
                }
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region "設定の保存と読み込み"
        //設定
        private void settingsSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //設定を表示するフォームを起動
            FormSettings iForm = new FormSettings();

            // Fills the dialog from gAppSettings. Nothing is written back unless the dialog
            // returns OK. Even then, this handler only updates gAppSettings; SaveToFile is called
            // in Form1_FormClosing.
            iForm.cBox_lang.Text = gAppSettings.GetParam("LANG");
            iForm.checkBox_IgnoreProgramWarning.Checked = gAppSettings.GetParamBool("PROGRAM.WARNING");
            iForm.textBox_TempDir.Text = gAppSettings.GetParam("SYSTEM.TEMPDIR");
            iForm.checkBox_AutoProgram.Checked = gAppSettings.GetParamBool("PROGRAM.AUTOPROGRAMWHENNOSOUND");

            // An empty stored language shows as en in the dialog, so pressing OK then stores en.
            if (iForm.cBox_lang.Text == "")
            {
                iForm.cBox_lang.Text = "en";
            }

            if (iForm.ShowDialog() == DialogResult.OK)
            {
                //サマリを保存する
                gAppSettings.SetParam("LANG", iForm.cBox_lang.Text);
                // PROGRAM.WARNING holds the ignore-warning checkbox, which
                // exportDirectToolStripMenuItem_Click reads to skip its confirmation.
                gAppSettings.SetParamBool("PROGRAM.WARNING", iForm.checkBox_IgnoreProgramWarning.Checked);
                gAppSettings.SetParam("SYSTEM.TEMPDIR", iForm.textBox_TempDir.Text);
                gAppSettings.SetParamBool("PROGRAM.AUTOPROGRAMWHENNOSOUND", iForm.checkBox_AutoProgram.Checked);
            }
        }

        /// <summary>
        /// Loads gAppSettings from an XML-serialized ParamManager and returns true only when the
        /// file exists and deserializes. A missing file resets the settings through ClearDefault
        /// and returns false. A bad file shows an error and returns false, leaving gAppSettings as
        /// it was before the call, or freshly created if it was null.
        /// </summary>
        public bool ReadXMLSetting(string inFileName)
        {
            bool isDone = false;

            if (gAppSettings == null)
            {
                gAppSettings = new ParamManager();
            }

            if (File.Exists(inFileName))
            {
                XmlSerializer RSer = new XmlSerializer(typeof(ParamManager));
                FileStream RFile = new FileStream(inFileName, FileMode.Open);

                try
                {
                    gAppSettings = (ParamManager)RSer.Deserialize(RFile);
                }
                catch (Exception err)
                {
                    // The stream is closed here because the early return skips the Close after the
                    // try block.
                    RFile.Close();
                    MessageBox.Show("Unknown file. (" + err.Message + ")", "Event File Open Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                RFile.Close();
                // Check runs only on an object that deserialized successfully.
                gAppSettings.Check();
                isDone = true;
            }
            else
            {
                gAppSettings.ClearDefault();
            }
            return isDone;
        }

        /// <summary>
        /// Saves the window position and size, plus panel2's height and listViewFlowTree's width,
        /// under the keys Form1_Load reads. The config folder under the startup path is created
        /// first so that settings.xml can be written there.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            string iPath = Application.StartupPath + "\\config";
            if (!Directory.Exists(iPath))
            {
                Directory.CreateDirectory(iPath);
            }

            //アプリの現在状態保存
            if (gAppSettings == null)
            {
                // A null gAppSettings is replaced by a new ParamManager before the layout keys are
                // set.
                gAppSettings = new ParamManager();
            }

            int posX = Location.X;
            int posY = Location.Y;
            int sizW = Size.Width;
            int sizH = Size.Height;

            gAppSettings.SetParam("Windows-X", posX.ToString());
            gAppSettings.SetParam("Windows-Y", posY.ToString());
            gAppSettings.SetParam("Windows-W", sizW.ToString());
            gAppSettings.SetParam("Windows-H", sizH.ToString());

            gAppSettings.SetParam("InnerBottomPanel-H", panel2.Height.ToString());
            gAppSettings.SetParam("InnerBottomPanel-W", listViewFlowTree.Width.ToString());

            gAppSettings.SaveToFile(iPath + "\\settings.xml");
        }
        #endregion

        #region "サウンドデータ情報の取得と保存"
        /// <summary>
        /// Finds the entry named SOUNDINFOFILE in mDataList, decodes its whole buffer as UTF-8 into
        /// gSoundDataSettings, and shows the title, version and description. Without that entry,
        /// the three text boxes are cleared.
        /// </summary>
        private void GetSoundDataInfo()
        {
            int idx = -1;
            string txt;

            for (int i = 0; i < mDataList.Count; i++)
            {
                if (mDataList[i].mFileName == SOUNDINFOFILE)
                {
                    idx = i;
                    break;
                }
            }

            if (idx >= 0)
            {
                // ToArray copies the entire stream regardless of Position, so a stream left at its
                // end still decodes fully.
                txt = Encoding.UTF8.GetString(mDataList[idx].mMemory.ToArray());

                this.gSoundDataSettings.LoadParamFromTexts(txt);

                // Setting Text raises the TextChanged handlers further down, which write the same
                // values back into gSoundDataSettings. Clearing the boxes in the else branch
                // likewise writes empty strings whenever the text actually changes.
                this.textBox_DataTitle.Text = this.gSoundDataSettings.GetParam("DATATITLE");
                this.textBox_DataVer.Text = this.gSoundDataSettings.GetParam("DATAVER");
                this.textBox_DataDescription.Text = this.gSoundDataSettings.GetParam("DATADESCRIPTION");
            }
            else
            {
                this.textBox_DataTitle.Text = "";
                this.textBox_DataVer.Text = "";
                this.textBox_DataDescription.Text = "";
            }
        }

        /// <summary>
        /// Serializes gSoundDataSettings to UTF-8 text and stores it as the SOUNDINFOFILE entry.
        /// The entry is added when absent; otherwise its stream is overwritten in place.
        /// </summary>
        private void SetSoundDataInfo()
        {
            int idx = -1;
            for (int i = 0; i < mDataList.Count; i++)
            {
                if (mDataList[i].mFileName == SOUNDINFOFILE)
                {
                    idx = i;
                    break;
                }
            }

            string txt = this.gSoundDataSettings.SaveToTexts();
            var buf = Encoding.UTF8.GetBytes(txt);

            if (idx == -1)
            {
                DataFileClass newData = new DataFileClass();
                newData.mFileName = SOUNDINFOFILE;
                newData.mMemory = new MemoryStream();
                newData.mMemory.SetLength(0);
                newData.mMemory.Write(buf, 0, buf.Length);
                newData.mMemory.Position = 0;

                mDataList.Add(newData);
            }
            else
            {
                DataFileClass theData = mDataList[idx];
                // SetLength(0) drops the old content, so a shorter text leaves no tail of the
                // previous one. Position = 0 rewinds the stream for whoever reads it next.
                theData.mMemory.SetLength(0);
                theData.mMemory.Write(buf, 0, buf.Length);
                theData.mMemory.Position = 0;
            }
        }

        /// <summary>
        /// Pushes the volume and format fields of every .wav entry, matched in any case, into
        /// volumeManager. It then stores volumeManager's text as the WAVVOLUMEFILE entry, adding or
        /// overwriting it as SetSoundDataInfo does.
        /// </summary>
        private void SetVolumeData()
        {
            // The index is looked up first. The loop below adds or removes no entries, so the
            // index stays valid until it is used.
            int idx = -1;
            for (int i = 0; i < mDataList.Count; i++)
            {
                if (mDataList[i].mFileName == WAVVOLUMEFILE)
                {
                    idx = i;
                    break;
                }
            }

            //インストールファイル一覧からWavVolumeを上書きする
            for (int i = 0; i < mDataList.Count; i++)
            {
                if (Path.GetExtension(mDataList[i].mFileName).ToLower() == ".wav")
                {
                    volumeManager.Update(mDataList[i].mFileName, mDataList[i].mVolume, mDataList[i].mWavSampleRate,
                                                mDataList[i].mWavBit, mDataList[i].mWavChannel, mDataList[i].mWavDataSize);
                }
            }

            //ファイル更新
            string txt = this.volumeManager.SaveToTexts();
            var buf = Encoding.UTF8.GetBytes(txt);

            if (idx == -1)
            {
                DataFileClass newData = new DataFileClass();
                newData.mFileName = WAVVOLUMEFILE;
                newData.mMemory = new MemoryStream();
                newData.mMemory.SetLength(0);
                newData.mMemory.Write(buf, 0, buf.Length);
                newData.mMemory.Position = 0;

                mDataList.Add(newData);
            }
            else
            {
                DataFileClass theData = mDataList[idx];
                theData.mMemory.SetLength(0);
                theData.mMemory.Write(buf, 0, buf.Length);
                theData.mMemory.Position = 0;
            }
        }

        /// <summary>
        /// Reverse of SetVolumeData: parses the WAVVOLUMEFILE entry into volumeManager and copies
        /// each matching file's volume onto its mDataList entry.
        /// </summary>
        private void GetVolumeData()
        {
            int idx = -1;
            for (int i = 0; i < mDataList.Count; i++)
            {
                if (mDataList[i].mFileName == WAVVOLUMEFILE)
                {
                    idx = i;
                    break;
                }
            }

            if (idx >= 0)
            {
                string txt = Encoding.UTF8.GetString(mDataList[idx].mMemory.ToArray());

                volumeManager.LoadParamFromTexts(txt);

                for (int i = 0; i < mDataList.Count; i++)
                {
                    // A file with no match in the volume table keeps its current mVolume.
                    WavVolItem theItem = volumeManager.FindFile(mDataList[i].mFileName);
                    if (theItem != null)
                    {
                        mDataList[i].mVolume = theItem.mVolume;
                    }
                }
            }
            else
            {
                //ファイルが存在しない時は、初期値100%が必要
                for (int i = 0; i < mDataList.Count; i++)
                {
                    if (Path.GetExtension(mDataList[i].mFileName).ToLower() == ".csv")
                    {
                        mDataList[i].mVolume = 100;
                    }
                }
            }
        }



        //ユーザーCV初期値
        #region "CVファイル関係"
        private void GetCVDataInfo()
        {
            // Picks the CV source in order: the CVDEFAULTFILE entry in the project, then the same
            // file name under the startup path's bin folder, then the built-in table in
            // SetCVListAsDefault.
            int nameID = -1;
            for (int i = 0; i < mDataList.Count; i++)
            {
                if (mDataList[i].mFileName == CVDEFAULTFILE)
                {
                    nameID = i;
                    break;
                }
            }

            // Whichever of the three branches runs, the SetCVValueFromList(154, 255) call after
            // the if chain is applied last.
            if (nameID >= 0)
            {
                LoadCVData(mDataList[nameID].mMemory);
            }
            else if (File.Exists(Application.StartupPath + "\\bin\\" + CVDEFAULTFILE))
            {
                LoadCVDataFromFile(Application.StartupPath + "\\bin\\" + CVDEFAULTFILE);
            }
            else
            {
                SetCVListAsDefault();
            }

            //障害情報は除外して設定
            SetCVValueFromList(154, 255);
        }

        //既定値を設定する
        private void SetCVListAsDefault()
        {
            // These built-in values are used only when neither a project entry nor a bin file
            // supplies CVs. CVs 67 to 94 get 28 rising values from 1 to 255. CVs 185 to 194 are
            // set to 0, and CVs 196 and 197 to 16.
            SetCVValueFromList(1, 3);
            SetCVValueFromList(2, 16);
            SetCVValueFromList(3, 120);
            SetCVValueFromList(4, 90);
            SetCVValueFromList(5, 200);
            SetCVValueFromList(6, 110);
            SetCVValueFromList(7, 1);
            SetCVValueFromList(8, 140);
            SetCVValueFromList(9, 0);
            SetCVValueFromList(10, 2);
            SetCVValueFromList(28, 1);
            SetCVValueFromList(29, 10);
            SetCVValueFromList(53, 0);
            SetCVValueFromList(54, 96);
            SetCVValueFromList(55, 16);
            SetCVValueFromList(56, 32);
            SetCVValueFromList(62, 0);
            SetCVValueFromList(63, 128);
            SetCVValueFromList(64, 0);
            SetCVValueFromList(65, 0);
            SetCVValueFromList(67, 1);
            SetCVValueFromList(68, 6);
            SetCVValueFromList(69, 12);
            SetCVValueFromList(70, 16);
            SetCVValueFromList(71, 20);
            SetCVValueFromList(72, 24);
            SetCVValueFromList(73, 28);
            SetCVValueFromList(74, 32);
            SetCVValueFromList(75, 36);
            SetCVValueFromList(76, 42);
            SetCVValueFromList(77, 48);
            SetCVValueFromList(78, 54);
            SetCVValueFromList(79, 60);
            SetCVValueFromList(80, 69);
            SetCVValueFromList(81, 78);
            SetCVValueFromList(82, 85);
            SetCVValueFromList(83, 92);
            SetCVValueFromList(84, 105);
            SetCVValueFromList(85, 118);
            SetCVValueFromList(86, 127);
            SetCVValueFromList(87, 136);
            SetCVValueFromList(88, 152);
            SetCVValueFromList(89, 168);
            SetCVValueFromList(90, 188);
            SetCVValueFromList(91, 208);
            SetCVValueFromList(92, 219);
            SetCVValueFromList(93, 240);
            SetCVValueFromList(94, 255);
            SetCVValueFromList(185, 0);
            SetCVValueFromList(186, 0);
            SetCVValueFromList(187, 0);
            SetCVValueFromList(188, 0);
            SetCVValueFromList(189, 0);
            SetCVValueFromList(190, 0);
            SetCVValueFromList(191, 0);
            SetCVValueFromList(192, 0);
            SetCVValueFromList(193, 0);
            SetCVValueFromList(194, 0);
            SetCVValueFromList(196, 16);
            SetCVValueFromList(197, 16);
        }

        /// <summary>
        /// Writes the current CVs through SaveCVData into the mDataList entry named inFilename. The
        /// entry is created when missing; otherwise its stream is truncated and rewritten. The
        /// stream is then rewound so the next reader starts at byte 0.
        /// </summary>
        private void SetCVDataInfo(string inFilename)
        {
            int nameID = -1;
            for (int i = 0; i < mDataList.Count; i++)
            {
                if (mDataList[i].mFileName == inFilename)
                {
                    nameID = i;
                    break;
                }
            }

            if (nameID == -1)
            {
                DataFileClass newData = new DataFileClass();
                newData.mFileName = inFilename;
                newData.mMemory = new MemoryStream();
                newData.mMemory.SetLength(0);
                SaveCVData(newData.mMemory);
                newData.mMemory.Position = 0;

                mDataList.Add(newData);
            }
            else
            {
                DataFileClass theData = mDataList[nameID];
                theData.mMemory.SetLength(0);
                SaveCVData(theData.mMemory);
                theData.mMemory.Position = 0;
            }

        }
        #endregion
        #endregion


        #region "音源詳細情報の編集"
        private void textBox_DataDescription_TextChanged(object sender, EventArgs e)
        {
            // Each edit goes straight into gSoundDataSettings, as do the version and title
            // handlers below, so SetSoundDataInfo serializes the latest text without reading the
            // controls.
            this.gSoundDataSettings.SetParam("DATADESCRIPTION", textBox_DataDescription.Text);
        }

        private void textBox_DataVer_TextChanged(object sender, EventArgs e)
        {
            this.gSoundDataSettings.SetParam("DATAVER", textBox_DataVer.Text);
        }

        private void textBox_DataTitle_TextChanged(object sender, EventArgs e)
        {
            this.gSoundDataSettings.SetParam("DATATITLE", textBox_DataTitle.Text);
        }
        #endregion


        #region "ソースフローの検査"
        private void buttonDiagnosisFlowItem_Click(object sender, EventArgs e)
        {
            checkSoundFlow(true);
        }

        private void logError(int inLine, int inErrID, string inErrMsg)
        {
            // Appends one line to listBoxConsole without clearing earlier lines; logError(5, 2,
            // "x") shows "Line5, Error2 : x".
            listBoxConsole.Items.Add("Line" + inLine.ToString() + ", Error" + inErrID.ToString() + " : " + inErrMsg);
        }
        #endregion
    }
}
