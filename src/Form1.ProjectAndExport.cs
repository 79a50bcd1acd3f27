/*
 * Keeps the project's in-memory file list, mDataList, and moves it between the views, a project
 * archive and the device export formats. A project is saved as a zip archive of every item's
 * memory image. Imports add a CSV as it is, or a WAV once it has been converted and its header
 * read. The sound-flow editor moves a CSV between an item's memory and listView_SoundFlow through
 * ApplyCSVView, GetEditedCSVDatas and SaveSoundFlowTemp, with mLastSelectedSoundFlowName naming
 * the item being edited. Export first numbers every item in GenerateFileInfo_Stream, then
 * RenewalCSV_Stream rewrites flow commands to name files by hex ID. ExportUF2 then writes the
 * files to a temp folder, packs them with mklittlefs, appends a 4096-byte CV block and converts
 * the result to UF2, while ExportDSFS writes one stream of ID, length and data records instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;
using System.Media;

namespace OblaRio
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Update File tree item when data is changed .
        /// </summary>
        /// <param name="inFile"></param>
        private void UpdateOneFileListView(DataFileClass inFile)
        {
            // The extension is compared in lower case, as listing does, so ".CSV" and ".WAV" files
            // update their rows too.
            if (Path.GetExtension(inFile.mFileName).ToLower() == ".csv")
            {
                //Sound flow control file or DCC setting
                for (int ii = 0; ii < listViewFlowTree.Items.Count; ii++)
                {
                    // Rows are matched on exact text and the loop does not stop at the first hit,
                    // so every row with this name gets the new size. Sizes use group separators,
                    // e.g. 12345 bytes shows as "12,345".
                    if (listViewFlowTree.Items[ii].Text == inFile.mFileName)
                    {
                        //Update size, size was changed on editing mode or undone.
                        listViewFlowTree.Items[ii].SubItems[1].Text = inFile.mMemory.Length.ToString("#,0");
                    }
                }

                //Resort
                listViewFileTree.Sort();
            }
            else if (Path.GetExtension(inFile.mFileName).ToLower() == ".wav")
            {
                //Search the file name in the view list
                for (int ii = 0; ii < listViewFileTree.Items.Count; ii++)
                {
                    // Matching is on the exact row text, as in the flow tree. WAV rows carry five
                    // columns: name, byte size, sample length, format and volume.
                    if (listViewFileTree.Items[ii].Text == inFile.mFileName)
                    {
                        //Update size, size was changed on editing mode or undone.
                        listViewFileTree.Items[ii].SubItems[1].Text = inFile.mMemory.Length.ToString("#,0");
                        // Column 2 shows the length that was stored at import from
                        // WaveFileCheck.Length, formatted like the byte size.
                        listViewFileTree.Items[ii].SubItems[2].Text = inFile.mWavLength.ToString("#,0");
                        // A channel count of 1 is labelled "Stereo", and any other count is
                        // labelled "Mono".
                        listViewFileTree.Items[ii].SubItems[3].Text = inFile.mWavSampleRate.ToString() + "Hz, " + inFile.mWavBit.ToString() + "bit, " + (inFile.mWavChannel == 1 ? "Stereo" : "Mono");
                        // A volume of 80 shows as "80%". ExportUF2 applies it as a factor of 0.8
                        // whenever it is not 100.
                        listViewFileTree.Items[ii].SubItems[4].Text = inFile.mVolume.ToString() + "%";
                    }
                }

                //Resort
                listViewFileTree.Sort();
            }
        }

        /// <summary>
        /// Opens a project chosen by the user. The dialog accepts only an existing file and is
        /// disposed whether or not one was picked.
        /// </summary>
        private void openProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Load sound file or sound data file from user selected file
            OpenFileDialog ofd = new OpenFileDialog();

            //Selection file type is "Sound file(*.ssdx)|*.ssdx|All files(*.*)|*.*"
            ofd.CheckFileExists = true;
            ofd.Filter = "Sound file(*.ssdx)|*.ssdx|All files(*.*)|*.*";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // OpenProjectFile does the loading; this handler only supplies the path.
                OpenProjectFile(ofd.FileName);
            }

            ofd.Dispose();
        }
        /// <summary>
        /// Asks where to save and then calls SaveProject, which remembers the path for later saves
        /// and for the export dialog's default name.
        /// </summary>
        private void saveProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            //Selection file type is "Sound file(*.ssdx)|*.ssdx|All files(*.*)|*.*"
            sfd.CheckFileExists = false;
            // The dialog itself asks before replacing an existing file, so SaveProject opens with
            // FileMode.Create and truncates without asking again.
            sfd.OverwritePrompt = true;

            //Set default file name
            if(SavedFileName=="")
                sfd.FileName = "UnknowSound" + ".ssdx";
            else
            {
                // The dialog opens in the folder of the saved project.
                sfd.InitialDirectory = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(SavedFileName));
                // Pre-fills the last saved name, e.g. "C:\work\train.ssdx" opens in "C:\work" with
                // "train.ssdx" filled in.
                sfd.FileName = System.IO.Path.GetFileName(SavedFileName);
            }
            sfd.Title = "Save Sound File";
            sfd.Filter = "Sound file(*.ssdx)|*.ssdx|All files(*.*)|*.*";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Cancelling leaves SavedFileName and all files untouched.
                SaveProject(sfd.FileName);
            }
        }

        /// <summary>
        /// Save a file as sound file(*.ssdx).
        /// </summary>
        /// <param name="inFileName"></param>
        private void SaveProject(String inFileName)
        {
            // The path is stored before anything is written, so the title, the recent-file list
            // and later export dialogs use this name.
            SavedFileName = inFileName;

            //Save edited sound flow data into Form1.mDataMemory
            SaveSoundFlowTemp(false);

            //Set current information.
            SetSoundDataInfo();
            // SaveSoundFlowTemp and these calls run before the archive loop, so the open flow's
            // edits and whatever these calls change in mDataList are included in the saved
            // archive.
            SetCVDataInfo(CVDEFAULTFILE);
            SetVolumeData();

            //Save the opened file to recent file list
            gAppSettings.AddRecentFiles(inFileName);

            //Open file write mode.
            FileStream fs = File.Open(inFileName, FileMode.Create, FileAccess.Write);

            //Zip file open
            ZipArchive zipArchive = new ZipArchive(fs, ZipArchiveMode.Create, true, Encoding.GetEncoding("shift_jis"));

            //Set up ZipArchive
            foreach (DataFileClass inItem in this.mDataList)
            {
                // Each item becomes one zip entry named by its mFileName. Entry names are written
                // with the Shift_JIS encoding given to the archive.
                ZipArchiveEntry entry = zipArchive.CreateEntry(inItem.mFileName);

                //Update time information
                entry.LastWriteTime = DateTime.Now;
                byte[] buffer;
                using (var entryStream = entry.Open())
                {
                    // ToArray copies the whole buffer regardless of Position, so a stream left at
                    // its end by an earlier read is still saved in full.
                    buffer = inItem.mMemory.ToArray();
                    // The entry stream is disposed at the end of the using block before the next
                    // entry is created; a ZipArchive in Create mode allows only one open entry
                    // stream at a time.
                    entryStream.Write(buffer, 0, buffer.Length);
                }
            }

            // The archive must be disposed before the size is read and the file is closed, because
            // disposing it writes the central directory. It leaves fs open for that.
            zipArchive.Dispose();

            //Window status bar, Show file size , Max size is 15M byte(15728640)
            toolStatusLabel_FileSizeSum.Text = fs.Length.ToString("#,0") + " bytes (" + ((float)fs.Length / (float)0x00F00000).ToString("P0") + ")";

            //Change Wirodow title.
            ChangeTitle(Path.GetFileName(inFileName));

            // fs is closed only after its Length was shown above; e.g. 7,864,320 bytes shows as 50
            // percent of the 15,728,640-byte limit.
            fs.Close();
        }

        /// <summary>
        /// Create data from Flow sound editing list for saving file.
        /// </summary>
        /// <returns>Flow sound data text</returns>
        private string GetEditedCSVDatas()
        {
            // Builds CSV text from the editor view. Column 0 (the item's Text) is skipped, because
            // ApplyCSVView leaves it empty and puts the fields in sub-items 1 to 4.
            string result = "";
            for (int iii = 0; iii<listView_SoundFlow.Items.Count; iii++)
            {
                //Not contain ListView.ListViewItem.Index
                for(int jjj=1;jjj<listView_SoundFlow.Items[iii].SubItems.Count;jjj++)
                {
                    // Every field gets a trailing comma, e.g. sub-items "play", "a.wav" and "1"
                    // give "play,a.wav,1," and then "\r\n". Readers therefore see an extra empty
                    // field at the end of each line.
                    result += listView_SoundFlow.Items[iii].SubItems[jjj].Text + ",";
                }
                result += "\r\n";
            }
            // An empty view gives "", which SaveSoundFlowTemp stores as a zero-length CSV.
            return result;
        }

        /// <summary>
        /// Save all sound flow file temporarily into inChange variable is false.
        /// Save a undone sound flow file temporarily into inChange variable is true.
        /// </summary>
        /// <param name="inChange"></param>
        private void SaveSoundFlowTemp(bool inChange)
        {
            string TextBufferOfCSV = "";

            // Nothing happens unless a flow is open in the editor, as set by OpenSoundFlow or
            // addSoundFlow. A name that is no longer in mDataList, for example after a rename or
            // delete, is skipped.
            if (mLastSelectedSoundFlowName != "")
            {
                int tmpIndex = GetFileListIndex(mLastSelectedSoundFlowName);
                if (tmpIndex >= 0)
                {
                    //Set memory
                    TextBufferOfCSV = GetEditedCSVDatas();
                    // A stream that can't be written, such as a closed one, is replaced by a new
                    // MemoryStream. Otherwise it is truncated and refilled in place, so other
                    // references to the same stream see the new text.
                    if (this.mDataList[tmpIndex].mMemory.CanWrite)
                    {
                        //Buffer is available, delete and reset memory
                        this.mDataList[tmpIndex].mMemory.SetLength(0);
                        //Copy and update field data from edited csv text
                        byte[] tmpCsvBuff = System.Text.Encoding.UTF8.GetBytes(TextBufferOfCSV);
                        this.mDataList[tmpIndex].mMemory.Write(tmpCsvBuff, 0, tmpCsvBuff.Length);
                        // Rewound so the next reader starts at the beginning of the CSV.
                        this.mDataList[tmpIndex].mMemory.Position = 0;
                    }
                    else
                    {
                        this.mDataList[tmpIndex].mMemory = new MemoryStream();
                        byte[] tmpCsvBuff = System.Text.Encoding.UTF8.GetBytes(TextBufferOfCSV);
                        this.mDataList[tmpIndex].mMemory.Write(tmpCsvBuff, 0, tmpCsvBuff.Length);
                        this.mDataList[tmpIndex].mMemory.Position = 0;
                    }

                    //Set file size
                    this.mDataList[tmpIndex].mFileSize = (int)this.mDataList[tmpIndex].mMemory.Length;

                    //File information view, Save size change
                    UpdateOneFileListView(this.mDataList[tmpIndex]);

                    // Clearing the name makes later calls do nothing until another flow is opened.
                    // SaveProject and both exports pass false, so the editor stays linked to its
                    // item.
                    if (inChange==true)
                    {
                        //Clear mLastSelectedSoundFlowName
                        mLastSelectedSoundFlowName = "";
                    }
                }
            }
        }

        /// <summary>
        /// Extract string from memory stream
        /// </summary>
        /// <param name="stream"></param>
        /// <returns>Return value is string data.</returns>
        public string GetString(MemoryStream stream)
        {
            // Decodes the whole buffer from offset 0 whatever the Position is. Bytes that aren't
            // valid UTF-8 become replacement characters.
            return System.Text.Encoding.UTF8.GetString(stream.ToArray());
        }

        /// <summary>
        /// Create memory stream from string
        /// </summary>
        /// <param name="text"></param>
        /// <returns>Return value is memory stream data.</returns>
        public MemoryStream GetMemoryStream(string text)
        {
            // The stream wraps the encoded array, so it starts at position 0 and can't be made
            // longer than the text's byte count.
            return new MemoryStream(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// Search file from mDataList by inFileName.
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns>returned -1 is not found file</returns>
        private int GetFileListIndex(string FileName)
        {
            int tmpIndex = 0;
            int isFound = -1;

            //Search item by name
            for (tmpIndex = 0; tmpIndex < this.mDataList.Count; tmpIndex++)
            {
                // This is a linear, case-sensitive, exact match, and the first match wins, so a
                // duplicated name gives the lower index. An empty list or a missing name returns
                // -1.
                if (this.mDataList[tmpIndex].mFileName == FileName)
                {
                    isFound = tmpIndex;
                    break;
                }
            }

            return isFound;
        }


        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            //ListBoxItem clicked action
        }

        /// <summary>
        /// Open a user selected sound flow file for editing
        /// </summary>
        /// <param name="inItem"></param>
        /// <param name="inIndex"></param>
        private void OpenSoundFlow(DataFileClass inItem,int inIndex)
        {
            // Only CSV items load into the editor; a WAV item changes nothing but mSelectedIndex.
            // ApplyCSVView replaces the editor's contents, so pending edits must be stored with
            // SaveSoundFlowTemp before this call.
            string tmpName = inItem.mFileName;
            if (Path.GetExtension(tmpName).ToLower() == ".csv")
            {
                //Sound flow data csv file
                tabControl1.SelectedTab = tabFlow;

                // From here on, SaveSoundFlowTemp writes the editor's contents back into the item
                // with this name.
                mLastSelectedSoundFlowName = tmpName;
                LabelEditingSoundFlow.Text = tmpName;

                //csv to ListView
                ApplyCSVView(Encoding.UTF8.GetString(inItem.mMemory.ToArray()));
                checkSoundFlow(false);
                extractWaveFiles();
            }
            else if(Path.GetExtension(tmpName).ToLower()==".wav")
            {
                //Sound file
            }
            // Set for every item type, including extensions that match neither branch.
            mSelectedIndex = inIndex;
        }

        /// <summary>
        /// Converting from CSV string to listview item
        /// </summary>
        /// <param name="inCSVText"></param>
        private void ApplyCSVView(String inCSVText)
        {
            //csv to ListView
            string[] separators = { "\n" };
            // Splits on "\n" only, so lines from "\r\n" text keep a trailing "\r". Fields after
            // the first go through RemoveNewLine; the first field is kept as split.
            string[] dataLines = inCSVText.Split(separators, StringSplitOptions.None);

            listView_SoundFlow.Items.Clear();

            int ii = 0;
            foreach (string tmpLine in dataLines)
            {
                // Empty pieces, such as the one after a final "\n", are skipped, so a trailing
                // newline adds no row.
                if (tmpLine.Length > 0)
                {
                    string[] lines = tmpLine.Split(',');
                    // The item's own Text stays empty and the fields go into sub-items 1 to 4,
                    // which is where GetEditedCSVDatas reads them. Only four fields are kept:
                    // "play,a.wav,1,2," gives four sub-items and drops the empty fifth one.
                    ListViewItem tmpItem = new ListViewItem();
                    if (lines.Length > 0)
                    {
                        tmpItem.SubItems.Add(lines[0]);
                    }
                    if (lines.Length > 1)
                        tmpItem.SubItems.Add(lines[1].RemoveNewLine());
                    if (lines.Length > 2)
                        tmpItem.SubItems.Add(lines[2].RemoveNewLine());
                    if (lines.Length > 3)
                        tmpItem.SubItems.Add(lines[3].RemoveNewLine());
                    listView_SoundFlow.Items.Add(tmpItem);
                }
                ii++;
            }

            // Called once after all rows exist, even when the text had no lines.
            UpdateCSVListView();
        }

        private void newProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clearing the path makes the next save dialog propose "UnknowSound.ssdx" and gives
            // the UF2 export dialog no default name.
            SavedFileName = "";
            ClearProject();
        }

        private void addSoundFlowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Creates a new flow item, optionally seeded from a template chosen in FormTemplate.
            FormTemplate fTemp = new FormTemplate();
            fTemp.Text = "Create new sound flow";
            fTemp.label_Input.Text = "Enter new sound flow name";
            // The dialog result is not checked. Whatever name is in the text box after the dialog
            // closes is used, and an empty name skips creation but still refreshes the total size
            // at the end.
            fTemp.ShowDialog();
            String fileName = fTemp.textBoxFlowFileName.Text;
            string templateFileName = (string)fTemp.listBoxTemplates.Items[fTemp.listBoxTemplates.SelectedIndex];
            // The template folder is the "template" folder beside the running assembly.
            string tempFolder = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\template";

            if (fileName != "")
            {
                //Set a csv extension file name
                if (Path.GetExtension(fileName) != ".csv")
                    fileName += ".csv";

                //Add item
                ListViewItem tmpItem = new ListViewItem();
                // New rows go into listViewFlowTree only. The size column shows the template
                // text's length in characters, not its encoded byte size.
                tmpItem.Text = fileName;
                tmpItem.SubItems.Add(fTemp.labelTemplateContents.Text.Length.ToString());
                listViewFlowTree.Items.Add(tmpItem);

                // The item gets no CSV bytes here. Because mLastSelectedSoundFlowName is set to
                // this name below, SaveSoundFlowTemp later fills its memory from the editor.
                DataFileClass newItem = new DataFileClass();
                newItem.mFileName = fileName;
                mDataList.Add(newItem);

                //Show tab page
                tabControl1.SelectedTab = tabFlow;

                //Select item
                listViewFlowTree.SelectedItems.Clear();
                int tmpIndex = -1;
                // The new row is looked up by name; mSelectedIndex falls back to the last row only
                // when no row matches.
                for (int ii = 0; ii < listViewFlowTree.Items.Count; ii++)
                {
                    if (listViewFlowTree.Items[ii].Text == fileName)
                    {
                        tmpIndex = ii;
                        break;
                    }
                }
                if (tmpIndex >= 0)
                {
                    mSelectedIndex = tmpIndex;
                    listViewFlowTree.Items[tmpIndex].Selected = true;
                }
                else
                    mSelectedIndex = listViewFlowTree.Items.Count - 1;

                //Set current selected item name
                mLastSelectedSoundFlowName = fileName;

                //Load template
                if (Path.GetExtension(templateFileName).ToLower() == ".ssdx")
                {
                    // For an .ssdx template, only the archive's WAV entries are added to the
                    // project. The flow text comes from labelTemplateContents instead.
                    using (FileStream fs = File.Open(tempFolder + "\\" + templateFileName, FileMode.Open, FileAccess.Read))
                    {
                        // The archive is read with Shift_JIS entry names, as SaveProject writes
                        // them.
                        ZipArchive zipArchive = new ZipArchive(fs, ZipArchiveMode.Read, false, Encoding.GetEncoding("shift_jis"));
                        foreach (ZipArchiveEntry zipItem in zipArchive.Entries)
                        {
                            if (Path.GetExtension(zipItem.Name).ToLower() == ".wav")
                            {
                                AddFileListViewItem(zipItem);
                            }
                        }

                        zipArchive.Dispose();

                        UpdateAllFileListView();
                    }
                }

                //Load flow file
                listView_SoundFlow.Items.Clear();
                // An empty template text leaves the editor empty after the Clear above.
                if (fTemp.labelTemplateContents.Text.Length > 0)
                    ApplyCSVView(fTemp.labelTemplateContents.Text);
            }
            // Runs even when no flow was created.
            GetFileSizeAll();
        }

        private void buttonWavPlay_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Plays the first mDataList item with exactly this name; nothing happens when no item
        /// matches.
        /// </summary>
        private void playWaveFile(string inFileName)
        {
            //Search item by name
            foreach (DataFileClass item in this.mDataList)
            {
                if (item.mFileName == inFileName)
                {
                    using (var tempStream = new MemoryStream())
                    {
                        // CopyTo reads from the current Position and leaves the source at its end,
                        // which is why mMemory is rewound right after.
                        item.mMemory.CopyTo(tempStream);
                        tempStream.Position = 0;

                        //Reset memory
                        item.mMemory.Position = 0;

                        WaveFileCheck tmpWaveChecker = new WaveFileCheck();
                        Stream ms = new MemoryStream();
                        ms.Write(item.mMemory.ToArray(), 0, (int)item.mMemory.Length);
                        ms.Seek(0, SeekOrigin.Begin);
                        tmpWaveChecker.LoadFromStream(ms);

                        // The player gets its own copy, rewound to 0, so later changes to mMemory
                        // don't touch the sound that is playing.
                        Stream ms2 = new MemoryStream();
                        ms2.Write(item.mMemory.ToArray(), 0, (int)item.mMemory.Length);
                        ms2.Seek(0, SeekOrigin.Begin);
                        ms2.Position = 0;

                        //Stop current plyaing wave file.
                        if (sndplay != null)
                            sndplay.Dispose();

                        //Play new wave file.
                        sndplay = new SoundPlayer(ms2);
                        // SoundPlayer.Play plays asynchronously, so the method returns while the
                        // sound is still playing. The player is kept in sndplay so that the next
                        // call can dispose it.
                        sndplay.Play();

                        break;
                    }
                }
            }
        }

        private void addSoundFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.CheckFileExists = true;
            ofd.Title = "Import Wave and Sound Flow";
            // Only WAV and CSV are offered; RegisterImportFile handles these two extensions and
            // ignores any other.
            ofd.Filter = "Wave file(*.wav)|*.wav;|Sound flow file(*.csv)|*.csv";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Totals and the whole view are refreshed afterwards, even when the replace prompt
                // was declined or the WAV failed to import.
                RegisterImportFile(ofd.FileName);

                GetFileSizeAll();
                UpdateAllFileListView();
            }
        }

        /// <summary>
        /// Search file name in added file list.
        /// </summary>
        /// <param name="inFileName">File name</param>
        /// <returns>Return is false, Not found file.</returns>
        private bool SearchFile(string inFileName)
        {
            bool IsExist = false;

            for (int ii = 0; ii < this.mDataList.Count; ii++)
            {
                // Matching here ignores case, so a name that differs only in case counts as present
                // and is the one replaced.
                if (this.mDataList[ii].mFileName.ToLower() == inFileName.ToLower())
                    IsExist = true;
            }

            // True if any entry matches; an empty list gives false.
            return IsExist;
        }

        private void RegisterImportFile(string inFileName)
        {
            // Set when the WAV conversion or the header check fails. Only the WAV branch uses it.
            bool bErrorConvert = false;

            //Search file name exist in array.
            if (SearchFile(Path.GetFileName(inFileName)))
            {
                //Ask user to replace or cancel adding
                if (MessageBox.Show("Would you like to replace imported file?",
                                    "File import",
                                    MessageBoxButtons.YesNoCancel,
                                    MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button2,
                                    MessageBoxOptions.RightAlign)== DialogResult.Yes)
                {
                    // Looked up ignoring case, as SearchFile matched, so a name that differs only in
                    // case is replaced too.
                    int delIndex = this.mDataList.FindIndex(d => d.mFileName.ToLower() == Path.GetFileName(inFileName).ToLower());
                    // Only Yes replaces; No and Cancel return with the list unchanged. A negative
                    // index would mean the list changed between the two searches, and then nothing
                    // is imported.
                    if (delIndex >= 0)
                        this.mDataList.RemoveAt(delIndex);
                    else
                        return;
                }
                else
                    return;
            }

            //Check file type and generate memory stream from file stream
            if (Path.GetExtension(inFileName).ToLower() == ".csv")
            {
                // CSV files are copied byte for byte with no checks, and their WAV fields are set
                // to fixed values below.
                DataFileClass newItem = new DataFileClass();
                newItem.mFileName = Path.GetFileName(inFileName);
                using (System.IO.FileStream inFileStream = new System.IO.FileStream(inFileName, FileMode.Open, FileAccess.Read))
                {
                    //Copy all data from csv stream
                    inFileStream.CopyTo(newItem.mMemory);
                }
                //File size(byte size)

                newItem.mFileSize = (int)newItem.mMemory.Length;

                //wav files length(samples)
                newItem.mWavLength = 0;

                //wav files channels
                newItem.mWavChannel = 0;

                //wav files bits
                newItem.mWavBit = 99;

                //wav file sample rate
                newItem.mWavSampleRate = 0;

                // mFileType records the kind as lowercase text next to the file name.
                newItem.mFileType = "csv";
                this.mDataList.Add(newItem);
                AddFileListView(newItem);
            }
            else if (Path.GetExtension(inFileName).ToLower() == ".wav")
            {
                //Remove stereo to monoral, and save from inFileStream to newItem.mMemory

                DataFileClass newItem = new DataFileClass();
                newItem.mFileName = Path.GetFileName(inFileName);
                using (System.IO.FileStream inFileStream = new System.IO.FileStream(inFileName, FileMode.Open, FileAccess.Read))
                {
                    // RemoveWaveFileStereo writes the converted audio into newItem.mMemory. A
                    // false return marks the import as failed, but the header check below still
                    // runs.
                    if (wavconv.RemoveWaveFileStereo(inFileStream, newItem.mMemory, 0) == false)
                    {
                        //Stereo data to Monoral failed
                        bErrorConvert = true;
                    }
                }
                // Rewound so that later readers of mMemory start at the beginning.
                newItem.mMemory.Seek(0, System.IO.SeekOrigin.Begin);

                WaveFileCheck tmpWaveChecker = new WaveFileCheck();
                Stream tmpWeveMemory = new MemoryStream();
                // WaveFileCheck parses a separate copy, so parsing leaves newItem.mMemory's
                // position alone.
                tmpWeveMemory.Write(newItem.mMemory.ToArray(), 0, (int)newItem.mMemory.Length);

                tmpWeveMemory.Seek(0, SeekOrigin.Begin);
                // A stream that WaveFileCheck can't load also fails the import, even when
                // conversion reported success.
                if (tmpWaveChecker.LoadFromStream(tmpWeveMemory) == false)
                {
                    //Not a readable wave file
                    bErrorConvert = true;
                }

                //File size
                newItem.mFileSize = (int)newItem.mMemory.Length;

                //wav files length(samples)
                newItem.mWavLength = tmpWaveChecker.Length;

                //wav files channels
                newItem.mWavChannel = tmpWaveChecker.Channels;

                //wav files bits
                newItem.mWavBit = tmpWaveChecker.BitResolution;

                //wav file sample rate
                newItem.mWavSampleRate = tmpWaveChecker.Frequency;

                //wav file block size
                newItem.mWavBlockSize = tmpWaveChecker.BlockSize;

                //data size
                newItem.mWavDataSize = tmpWaveChecker.DataSize;

                newItem.mFileType = "wav";
                // A failed item is built in full but never added, so the list and the view stay as
                // they were; the log records the source path.
                if (bErrorConvert == false)
                {
                    this.mDataList.Add(newItem);
                    AddFileListView(newItem);
                }
                else
                {
                    LogWithDate("Import error: " + inFileName);
                }
            }
        }

        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Renames the first selected file row, looking the name up in mDataList by the row's
            // first column.
            if (listViewFileTree.SelectedItems.Count > 0)
            {
                int tmpSelectedIndex = listViewFileTree.SelectedItems[0].Index;
                int tmpListIndex = GetFileListIndex(listViewFileTree.SelectedItems[0].SubItems[0].Text);

                if ((listViewFileTree.SelectedItems.Count > 0) && (tmpListIndex >= 0))
                {
                    FormInputDlg fInput = new FormInputDlg();
                    fInput.Text = "Rename file";
                    fInput.label_Input.Text = "Enter new sound file name";
                    fInput.textBox1.Text = mDataList[tmpListIndex].mFileName;
                    if (fInput.ShowDialog() == DialogResult.OK)
                    {
                        string inputName = fInput.textBox1.Text;
                        // Any non-empty text is accepted as it is. The extension of the new name
                        // decides how the views and the exports treat the item afterwards.
                        if (inputName != "")
                        {
                            mDataList[tmpListIndex].mFileName = inputName;
                            // The row is updated in place at the index that was read before the
                            // dialog opened.
                            listViewFileTree.Items[tmpSelectedIndex].Text = inputName;
                        }
                    }
                }

            }
        }

        private void deleteFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Names are collected first and each is looked up again when deleting, because every
            // RemoveAt shifts the indices of the items after it.
            string[] delFilename = new string[0];
            if (listViewFileTree.SelectedItems.Count > 0)
            {
                for (int ii = 0; ii < listViewFileTree.SelectedItems.Count; ii++)
                {
                    //current item
                    Array.Resize(ref delFilename, delFilename.Length + 1);
                    // SubItems[0] holds the row text, which is the file name.
                    delFilename[delFilename.Length - 1] = listViewFileTree.SelectedItems[ii].SubItems[0].Text;
                }
            }
            else
            {
                //No selected item
                return;
            }

            //Would you like to delete selected file?
            if (MessageBox.Show("Would you like to delete selected file?",
                                "File delete",
                                MessageBoxButtons.YesNoCancel,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button2,
                                MessageBoxOptions.RightAlign) == DialogResult.Yes)
            {
                for (int jj = 0; jj < delFilename.Length; jj++)
                {
                    // The exact-name lookup removes the first match for each selected name, and
                    // names that are already gone are skipped.
                    int delIndex = GetFileListIndex(delFilename[jj]);
                    if (delIndex >= 0)
                        this.mDataList.RemoveAt(delIndex);
                }
            }
            // Sizes and the view are refreshed even if the user declined.
            GetFileSizeAll();
            UpdateAllFileListView();
        }

        private bool CheckMainCsv()
        {
            //
            //Check exist main.csv
            //
            bool isExistMainCSV = false;
            // Returns true as soon as one item named exactly "main.csv" is found; an empty list
            // gives false.
            for (int ii = 0; ii < mDataList.Count; ii++)
            {
                // The match is exact, as ExportDSFS and ExportUF2 look for exactly "main.csv".
                if (mDataList[ii].mFileName == "main.csv")
                {
                    isExistMainCSV = true;
                    break;
                }
            }
            if (isExistMainCSV == false)
            {
                //not exist
                return false;
            }
            return true;
        }
        private void lfsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //
            //Check exist main.csv
            //
            if (CheckMainCsv()==false)
            {
                //not exist
                MessageBox.Show("Not found main.csv. Can't export.");
                return;
            }


            SaveFileDialog sfd = new SaveFileDialog();
            sfd.CheckFileExists = false;
            sfd.OverwritePrompt = true;

            //Set default file name
            if(SavedFileName!="")
            {
                sfd.InitialDirectory = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(SavedFileName));
                // The default name is the project name with ".uf2" in the project's folder, e.g.
                // "train.ssdx" becomes "train.uf2". An unsaved project gets no default.
                sfd.FileName = System.IO.Path.GetFileNameWithoutExtension(SavedFileName) + ".uf2";
            }
            sfd.Title = "Save RP2040 UF2 Sound Data File";
            sfd.Filter = "Sound Data file(*.uf2)|*.uf2|All files(*.*)|*.*";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                //Save edited sound flow data into Form1.mDataMemory
                SaveSoundFlowTemp(false);

                //Set current information.
                SetSoundDataInfo();
                // These run only after a target is confirmed. The open flow's edits are stored
                // first, so the export includes the editor's current contents.
                SetCVDataInfo(CVDEFAULTFILE);

                //Write .uf2 target address is 0x100FF000.
                if (ExportUF2(sfd.FileName,true)==false)
                {
                    // ExportUF2 returns false for an oversized total, a mklittlefs failure or a
                    // flow that names a missing file. The first two also show their own message
                    // before this one.
                    MessageBox.Show("Found errors.");
                    return;
                }

                MessageBox.Show("Finished export " + Path.GetFileName(sfd.FileName));
            }
        }

        private void ExportDSFS(string inFileName)
        {
            // Writes one binary file of records, each a 4-byte ID, a 4-byte length and that many
            // data bytes, followed by padding and a 4096-byte CV block.
            uint tmpFileID = 0;
            int mainIndex = GetFileListIndex("main.csv");
            int cvIndex = GetFileListIndex(CVDEFAULTFILE);
            // main.csv, CVDEFAULTFILE and SOUNDINFOFILE must all be in mDataList, because the
            // fixed records below index the list with these values directly.
            int infoIndex = GetFileListIndex(SOUNDINFOFILE);

            // Any existing file is deleted, so that FileMode.CreateNew below doesn't fail on it.
            if (File.Exists(inFileName))
                File.Delete(inFileName);

            using (FileStream fs = new FileStream(inFileName, FileMode.CreateNew, FileAccess.Write))
            using (BinaryWriter bw = new BinaryWriter(fs))
            {
                //File information
                using (MemoryStream infoStream = new MemoryStream())
                {
                    // The info text goes in as entry ID 0. Entries 1 to 3 are fixed files, and 4
                    // to 9 are filler entries, so each data file's mFileID (10 on) matches an ID
                    // that no fixed entry uses.
                    string tmpFileInfo = GenerateFileInfo_Stream(infoStream);
                    tmpFileID = 0;
                    bw.Write(tmpFileID);
                    bw.Write((uint)tmpFileInfo.Length);
                    bw.Write(tmpFileInfo.ToArray(), 0, tmpFileInfo.Length);
                }

                //main.csv
                tmpFileID = 1;
                bw.Write(tmpFileID);
                // The record length comes from mFileSize while the data is the whole memory image,
                // so the two must agree; SaveSoundFlowTemp keeps them equal for the edited flow.
                bw.Write((uint)this.mDataList[mainIndex].mFileSize);
                bw.Write(this.mDataList[mainIndex].mMemory.ToArray(), 0, (int)this.mDataList[mainIndex].mMemory.Length);

                //CV default data
                tmpFileID = 2;
                bw.Write(tmpFileID);
                bw.Write((uint)this.mDataList[cvIndex].mFileSize);
                bw.Write(this.mDataList[cvIndex].mMemory.ToArray(), 0, (int)this.mDataList[cvIndex].mMemory.Length);

                //Sound information
                tmpFileID = 3;
                bw.Write(tmpFileID);
                bw.Write((uint)this.mDataList[infoIndex].mFileSize);
                bw.Write(this.mDataList[infoIndex].mMemory.ToArray(), 0, (int)this.mDataList[infoIndex].mMemory.Length);

                //Reserved entries
                for (int ii = 4; ii < 10; ii++)
                {
                    // Each filler record is 12 bytes: ID ii, length 4, then ii again as the 4-byte
                    // payload. For example, ii = 5 writes 5, 4, 5.
                    bw.Write(ii);
                    bw.Write((uint)4);
                    bw.Write((uint)ii);
                }

                //Other files
                foreach (DataFileClass item in this.mDataList)
                {
                    // The three fixed files are skipped here, since they were already written
                    // above.
                    if (item.mFileName == "main.csv" || item.mFileName == CVDEFAULTFILE || item.mFileName == SOUNDINFOFILE)
                        continue;

                    // Items that are neither WAV nor CSV get no record.
                    if (Path.GetExtension(item.mFileName).ToLower() == ".wav")
                    {
                        // mFileID was set by GenerateFileInfo_Stream at the start of this method,
                        // so the record IDs match the info table in record 0.
                        bw.Write(item.mFileID);
                        bw.Write((uint)item.mMemory.Length);
                        bw.Write(item.mMemory.ToArray(), 0, (int)item.mMemory.Length);
                    }
                    else if (Path.GetExtension(item.mFileName).ToLower() == ".csv")
                    {
                        bw.Write(item.mFileID);
                        string tmpCsvText = "";
                        // The reader gets a copy, since it disposes its stream. A flow naming a
                        // missing file ends the export, and the unfinished file is removed.
                        if (RenewalCSV_Stream(new MemoryStream(item.mMemory.ToArray()), out tmpCsvText) == false)
                        {
                            fs.Close();
                            File.Delete(inFileName);
                            return;
                        }
                        // StreamWriter encodes the rewritten CSV as UTF-8 without a byte-order
                        // mark. The record length is that byte count, not the text's character
                        // count.
                        using (MemoryStream csvStream = new MemoryStream())
                        using (StreamWriter sw = new StreamWriter(csvStream))
                        {
                            sw.Write(tmpCsvText);
                            // Flush moves the buffered text into csvStream; without it, Length
                            // could be short.
                            sw.Flush();
                            bw.Write((uint)csvStream.Length);
                            bw.Write(csvStream.ToArray(), 0, (int)csvStream.Length);
                        }
                    }
                }

                //Fill up to 15MB
                for (int ii = (int)bw.BaseStream.Length; ii < 0x00F00000; ii++)
                {
                    // Pads with zero bytes so the CV block starts at 0x00F00000 (15,728,640). If
                    // the records already reach that offset, no padding is written and the CV
                    // block follows them directly.
                    bw.Write((byte)0);
                }

                //CV data
                byte[] cvDataBuf = new byte[4096];
                // SaveCVDataBuf fills the 4096-byte buffer that ends the file, so with padding the
                // total is 15,732,736 bytes.
                SaveCVDataBuf(cvDataBuf);
                bw.Write(cvDataBuf, 0, 4096);
            }
        }

        private bool ExportUF2(string inExportFileName,bool inDialog)
        {
            // Starts at 0. With 0, the image gets no header and targets address 0x100FF000.
            uint mDsfsWriteFileCount = 0;
            // When true, the 4096-byte CV block is appended after the image.
            bool isCVWrite = true; 

            //
            //LFS file export
            //
            bool isExportLFS = true;
            #region LFS export


            //
            //temp dir initalize
            //
            string tempPath = gAppSettings.GetParam("SYSTEM.TEMPDIR");
            // A missing or unset SYSTEM.TEMPDIR falls back to the system temp folder.
            if (Directory.Exists(tempPath) == false)
            {
                tempPath = System.IO.Path.GetTempPath();
                Console.WriteLine("Not Found default temp path.");
            }
            // The work folder is a fixed subfolder. Its earlier contents are deleted, so only this
            // export's files get packed.
            string tmpFlowSoundDir = Path.Combine(tempPath, @"dssp1234\");

            //Check directory
            if (Directory.Exists(tmpFlowSoundDir))
            {
                DeleteFolderAll(tmpFlowSoundDir);
            }

            //Create directory
            System.IO.Directory.CreateDirectory(@tmpFlowSoundDir);

            //Generate file information data
            GenerateFileInfo(tmpFlowSoundDir + @"fileinfo.txt");
            // The size total starts with fileinfo.txt. GenerateFileInfo also assigns each item's
            // mFileID, so it must run before the loop below builds hex names.
            FileInfo fileInfo = new FileInfo(tmpFlowSoundDir + @"fileinfo.txt");
            long sumTargetDirBytes = fileInfo.Length;

            //
            //Exporting temporary memory data to files
            //
            foreach (DataFileClass inItem in this.mDataList)
            {
                string tmpFileName = inItem.mFileName;
                if (Path.GetExtension(inItem.mFileName).ToLower() == ".wav")
                {
                    // WAV files are named by hex ID, e.g. ID 26 becomes "1A.wav", which matches
                    // what RenewalCSV writes into flows and what fileinfo.txt lists.
                    tmpFileName = inItem.mFileID.ToString("X") + ".wav";
                    using (MemoryStream stmOut = new MemoryStream())
                    {
                        using (MemoryStream InputData = new MemoryStream())
                        {
                            // Works on a copy, so resampling and the volume change never alter the
                            // project's stored audio.
                            InputData.Write(inItem.mMemory.ToArray(), 0, (int)inItem.mMemory.Length);

                            //Resampling
                            wavconv.ResampleWaveFile(InputData, stmOut);

                            //Volume ramp
                            if (inItem.mVolume != 100)
                            {
                                using (MemoryStream outStm = new MemoryStream())
                                {
                                    stmOut.Position = 0;
                                    // Volume is a percent, so 50 becomes a factor of 0.5. The
                                    // scaled result replaces stmOut's contents: SetLength(0)
                                    // empties it and outStm is copied in from the start.
                                    wavconv.ChangeVolumeWaveFile(stmOut, outStm, inItem.mVolume/100.0f);
                                    stmOut.SetLength(0);
                                    outStm.Position = 0;
                                    stmOut.Position = 0;
                                    outStm.CopyTo(stmOut);
                                }
                            }
                            
                        }
                        File.WriteAllBytes(tmpFlowSoundDir + tmpFileName, stmOut.ToArray());
                        // The processed size is counted, which can differ from the stored size
                        // after resampling.
                        sumTargetDirBytes += stmOut.Length;
                    }
                }
                else if (Path.GetExtension(inItem.mFileName).ToLower() == ".csv")
                {
                    // main.csv keeps its name; other flows get hex names, such as "B.csv" for ID
                    // 11.
                    if (inItem.mFileName == "main.csv")
                    {
                        tmpFileName = "main.csv";
                    }
                    else
                    {
                        tmpFileName = inItem.mFileID.ToString("X") + ".csv";
                    }
                    File.WriteAllBytes(tmpFlowSoundDir + tmpFileName, inItem.mMemory.ToArray());
                    sumTargetDirBytes += inItem.mMemory.Length;
                }
                else
                {
                    //other file
                    File.WriteAllBytes(tmpFlowSoundDir + tmpFileName, inItem.mMemory.ToArray());
                    // Other files are written under their own names and counted too.
                    sumTargetDirBytes += inItem.mMemory.Length;
                }

                // Each CSV written above is rewritten in place with hex file names. A failure
                // doesn't stop the loop, so every flow is checked and each missing file gets its
                // own message.
                if (Path.GetExtension(tmpFileName) == ".csv")
                {
                    if (RenewalCSV(tmpFlowSoundDir + tmpFileName) == false)
                    {
                        //Error found.
                        isExportLFS = false;
                    }
                }
            }




            // The limit applies to the sum of file bytes, 15,728,640, which is also the image size
            // passed to mklittlefs; file-system overhead isn't counted.
            if(sumTargetDirBytes > 0x00F00000)
            {
                MessageBox.Show("Output file size shall be 15,728,640 bytes or less. [" + sumTargetDirBytes.ToString("#,0") + " bytes]");
                return false;
            }
            if (isExportLFS)
            {
                //
                //Make lfs file.
                //

                string tmpLfsPath = @"outputlfs.lfs";
                // mklittlefs.exe must sit in the "app" folder next to the executable. The image is
                // written inside the work folder.
                string tmpExportAppPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\app\\mklittlefs.exe";
                string tmpSourceDirPath = tmpFlowSoundDir;
                string tmpTargetDirPath = Path.Combine(tmpFlowSoundDir, tmpLfsPath);

                //Last char shall be removed.
                if (tmpSourceDirPath[tmpSourceDirPath.Length - 1] == '\\')
                {
                    // The trailing backslash is removed because the path is quoted, and a
                    // backslash before a closing quote would be read as an escaped quote in
                    // Windows command-line parsing. For example, "C:\Temp\dssp1234\" becomes
                    // "C:\Temp\dssp1234".
                    tmpSourceDirPath = tmpSourceDirPath.Substring(0, (tmpSourceDirPath.Length - 1));
                }
                System.Diagnostics.Process mklitFsProcess = new System.Diagnostics.Process();
                mklitFsProcess.StartInfo.FileName = tmpExportAppPath;
                // -c packs the folder, -s sets the image size to 15,728,640, -b the block size to
                // 4096 bytes and -p the page size to 256 bytes.
                mklitFsProcess.StartInfo.Arguments = "-c \"" + tmpSourceDirPath
                                                   + "\" -s 15728640 -b 4096 -p 256 \"" + tmpTargetDirPath + "\"";
                mklitFsProcess.StartInfo.CreateNoWindow = true;
                mklitFsProcess.StartInfo.UseShellExecute = false;
                mklitFsProcess.Start();
                // Waits for the tool so that the image exists before it is read. A nonzero exit
                // code stops the export.
                mklitFsProcess.WaitForExit();
                Console.WriteLine(mklitFsProcess.ExitCode);
                if (mklitFsProcess.ExitCode != 0)
                {
                    MessageBox.Show("NOT generated LFS file.");
                    Console.WriteLine("-c \"" + tmpSourceDirPath + "\" -s 15728640 -b 4096 -p 256 \"" + tmpTargetDirPath + "\"");
                    return false;
                }

                //
                //Copy LFS to current folder.
                //
                System.IO.File.Copy(tmpFlowSoundDir + tmpLfsPath, "./" + tmpLfsPath, true);

                //
                //Update LFS and refer by mklittlefs.exe and append header file.
                //

                // MTC21 header file
                byte[] data_header_MTC21 = new byte[0x000FF000];
                // headerOffset stays 0 unless mDsfsWriteFileCount is positive. It moves the image
                // and the CV block further into dataBytes.
                long headerOffset = 0;
                if (mDsfsWriteFileCount>0)
                {
                    headerOffset = 0x000FF000;
                    using (FileStream fs = new FileStream(Application.StartupPath + "/bin/SmileSoundDecoder.MTC21.bin", FileMode.Open, FileAccess.Read))
                    {
                        fs.Read(data_header_MTC21, 0, (int)fs.Length);
                    }
                }



                //Open generated LFS
                using (FileStream srcStream = new FileStream(Path.Combine(tmpFlowSoundDir, tmpLfsPath), FileMode.Open, FileAccess.Read))
                {
                    //Set file array with new file
                    byte[] dataBytes = new byte[headerOffset + srcStream.Length+4096];
                    if (mDsfsWriteFileCount>0)
                    {
                        srcStream.Read(dataBytes, 0, (int)headerOffset);
                    }
                    // dataBytes is the image length plus 4096 bytes, e.g. with headerOffset 0 and
                    // a 15,728,640-byte image it is 15,732,736 bytes long, and the CV block starts
                    // at 15,728,640.
                    srcStream.Read(dataBytes, (int)headerOffset, (int)srcStream.Length);

                    //write the cv data.
                    if (isCVWrite)
                    {
                        //write CV data
                        byte[] cvDataBuf=new byte[4096];

                        SaveCVDataBuf(cvDataBuf);
                        // The CV block is copied directly after the image bytes.
                        Array.Copy(cvDataBuf, 0, dataBytes, headerOffset + srcStream.Length, cvDataBuf.Length);
                    }
                    uint tmpMemoryAddress;
                    // Counts of 0 and of 3 or more choose 0x100FF000, while 1 and 2 choose
                    // 0x10000000. The count-0 test comes first, so the subtraction on the unsigned
                    // count never wraps.
                    if (mDsfsWriteFileCount==0 || mDsfsWriteFileCount-1>1)
                    {
                        //not use dsfs or multi file dsfs.
                        tmpMemoryAddress = (uint)0x100FF000;
                    }
                    else
                    {
                        //use dsfs.
                        tmpMemoryAddress = (uint)0x10000000;
                    }

                    //Convert UF2 block data and save to file.
                    byte[] uf2Data = uf2.Uf2Converter.BytesToUf2(tmpMemoryAddress, dataBytes);
                    // The UF2 data is built before the old file is deleted, and it is then written
                    // with CreateNew.
                    if (File.Exists(inExportFileName))
                        File.Delete(inExportFileName);
                    using (FileStream dstStream = new FileStream(inExportFileName, FileMode.CreateNew, FileAccess.Write))
                    {
                        dstStream.Write(uf2Data, 0, uf2Data.Length);
                    }

                }



            }

            //
            //Delete temporary data folder.
            //
            if (Directory.Exists(tmpFlowSoundDir))
            {
                // The work folder is removed once the image step has finished or was skipped
                // because of a flow error.
                DeleteFolderAll(tmpFlowSoundDir);
            }
            #endregion LFS export end.

            // False means at least one flow named a file that isn't in mDataList; in that case no
            // UF2 file is written.
            return isExportLFS;
        }


        private bool RenewalCSV(string inFileName)
        {
            bool IsConvert = true;

            String strExportTempData = "";

            //CSV file name to update for updating index number file < 0x100, Set file size to comment.
            using (FileStream fs = new FileStream(inFileName, FileMode.Open, FileAccess.Read))
            {
                // The file is read completely and closed before it is rewritten, since both steps
                // use the same path.
                IsConvert = RenewalCSV_Stream(fs, out strExportTempData);
            }


            // Truncates the file and writes with StreamWriter's default UTF-8 encoding. On
            // failure, the text written is the error marker returned by RenewalCSV_Stream.
            using (StreamWriter sr = new StreamWriter(inFileName, false))// overwrite,no keep order.
            {
                sr.Write(strExportTempData);
            }

            return IsConvert;
        }
        private bool RenewalCSV_Stream(Stream inStream,out string outText)
        {
            bool isSucceeded = true;
            string tmpExportTempData = "";
            // Disposing the StreamReader also disposes inStream. The caller's stream is therefore
            // closed after this call, so ExportDSFS passes a copy of an item's mMemory.
            using (StreamReader sr = new StreamReader(inStream))
            {
                while (!sr.EndOfStream)
                {
                    String lins;

                    //Convert .wav to hex file name
                    lins = sr.ReadLine();
                    // Empty lines are left out of the output.
                    if (lins.Length>0)
                    {
                        string[] lines = lins.Split(',');
                        if(lines.Length>0)
                        {
                            // These commands take a file name in field 1, which is replaced by the
                            // target's hex ID and lowercase extension. For example,
                            // "play,horn.WAV,1,2," with horn.WAV at ID 12 becomes
                            // "play,C.wav,1,2".
                            if (lines[0] == "play" || lines[0] == "plyx" || lines[0] == "sply" || lines[0] == "call" || lines[0] == "date" || lines[0] == "stm")
                            {
                                string tmpRoutine = lines[0];
                                // A command with no second field is kept as its name alone.
                                if (lines.Length >  1)
                                {
                                    //Need file name
                                    bool isFound=false;
                                    foreach (var item in this.mDataList)
                                    {
                                        // The name must match exactly, including case.
                                        if (item.mFileName == lines[1])
                                        {
                                            isFound = true;

                                            tmpRoutine += "," + item.mFileID.ToString("X") + System.IO.Path.GetExtension(item.mFileName).ToLower();
                                            break;
                                        }
                                    }
                                    if (isFound == false)
                                    {
                                        MessageBox.Show("Not found " + lines[1]);
                                        outText="!!ERROR!!NOT FOUND FILE!!";
                                        // The first missing name ends the conversion with false
                                        // and the marker text; the message box names the missing
                                        // file.
                                        return false;
                                    }
                                }
                                if (lines.Length > 2)
                                    tmpRoutine += "," + lines[2];
                                // Only fields 2 and 3 are carried over. Any further field is
                                // dropped, such as the empty one left by GetEditedCSVDatas'
                                // trailing comma.
                                if (lines.Length > 3)
                                    tmpRoutine += "," + lines[3];
                                tmpExportTempData +=  tmpRoutine + "\r\n";
                            }
                            else if (lines[0] == "echo" || lines[0] == "//" || lines[0] == "")
                            {
                                //ignor
                            }
                            else
                            {
                                // Lines starting with any other command are copied unchanged,
                                // trailing comma included, and end with "\r\n". Lines starting
                                // with "echo", "//" or an empty field are left out.
                                tmpExportTempData += lins + "\r\n";
                            }
                        }
                        else
                        {
                            //Not file
                        }
                    }
                    else
                    {
                        Console.WriteLine("Not found flow item");
                    }
                }
            }
            outText = tmpExportTempData;
            return isSucceeded;
        }

        private void GenerateFileInfo(string inFileName)
        {
            // CreateNew needs the file to be absent; ExportUF2 empties the work folder before
            // calling this.
            using (FileStream fs = new FileStream(inFileName, FileMode.CreateNew))
            using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("shift-jis")))
            {
                // The table is built as a string and written in Shift_JIS, with WriteLine adding a
                // final line break.
                String tmpDataString = GenerateFileInfo_Stream(fs);
                sw.WriteLine(tmpDataString);
            }
        }

        private string GenerateFileInfo_Stream(Stream inStream)
        {
            string fileInformation = "";
            // File IDs start at 10 and rise by one per mDataList entry in list order, so IDs below
            // that value stay free for the fixed entries written by ExportDSFS. This method is the
            // only place mFileID is assigned, so it must run before any code that writes hex file
            // names.
            int fileID = 10;
            // Every item gets an ID, including items that are neither WAV nor CSV, so IDs follow
            // list order: the first item gets 10, the second 11.
            foreach (var item in this.mDataList)
            {
                item.mFileID = (uint)fileID;

                if (Path.GetExtension(item.mFileName).ToLower() == ".wav")
                {
                    // A WAV line holds the hex name, the decimal ID, the GetWavType result, the
                    // GetWavSize result and the block size, with mFileSize appended below. For
                    // example, the third item's line starts "C.wav,12,".
                    fileInformation += item.mFileID.ToString("X") + Path.GetExtension(item.mFileName).ToLower() + ",";
                    fileInformation += fileID.ToString() + ",";
                    fileInformation += GetWavType(item.mWavBit, item.mWavChannel, item.mWavSampleRate) + ",";
                    fileInformation += GetWavSize(item.mWavSampleRate, item.mWavDataSize).ToString() + ",";
                    fileInformation += item.mWavBlockSize.ToString() + ",";
                }
                else if (Path.GetExtension(item.mFileName).ToLower() == ".csv")
                {
                    // main.csv keeps its name; other flows use the same hex names that ExportUF2
                    // and RenewalCSV_Stream write.
                    if (item.mFileName == "main.csv")
                    {
                        fileInformation += "main.csv" + ",";
                    }
                    else
                    {
                        fileInformation += item.mFileID.ToString("X") + Path.GetExtension(item.mFileName).ToLower() + ",";
                    }

                    fileInformation += fileID.ToString() + ",";
                    // CSV items and other files get 0 in the three WAV columns.
                    fileInformation += "0" + ",";// item.wavType
                    fileInformation += "0" + ",";// item.size
                    fileInformation += "0" + ",";// item.wavBlockSize
                }
                else
                {
                    // Other files keep their own names, just as ExportUF2 writes them.
                    fileInformation += item.mFileName + ",";
                    fileInformation += fileID.ToString() + ",";
                    fileInformation += "0" + ",";// item.wavType
                    fileInformation += "0" + ",";// item.size
                    fileInformation += "0" + ",";// item.wavBlockSize
                }
                fileInformation += item.mFileSize.ToString() + ",";
                // Each line ends with a comma and then "\n". For example, main.csv as the first
                // item with 245 bytes gives "main.csv,10,0,0,0,245,".
                fileInformation += "\n";
                // fileID and mFileID stay equal for each item, since both come from this counter.
                fileID++;
            }
            return fileInformation;
        }
    }
}
