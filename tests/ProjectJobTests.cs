/*
 * Drives the main window's project jobs — settings, new, open, save, import from loose files and
 * from another .ssdx, and the sound-list menu — and checks the window's data list, its list rows
 * and the files written. Projects builds the input: WAVE bytes, loose files and .ssdx zip archives
 * of name and data pairs. It also reads the data list back by file name. Each test has its own
 * temp folder, deleted in Dispose, and answers dialogs through Dialogs.Answer in the order the
 * handlers show them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace OblaRio.Tests
{
    // The files a project test makes, and what the window holds of them.
    static class Projects
    {
        // A 16-bit PCM WAVE file of the given frames, every sample 1000.
        public static byte[] Wav(int channels, int rate, int frames)
        {
            var w = new BinaryWriter(new MemoryStream());
            // Data bytes are frames * channels * 2, so a file is 44 + size bytes long; for
            // example, 2205 stereo frames make 8820 bytes of data.
            int size = frames * channels * 2;
            // The first size is 36 + size, the file length minus 8.
            w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + size); w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            w.Write(16); w.Write((short)1); w.Write((short)channels); w.Write(rate); w.Write(rate * channels * 2);
            w.Write((short)(channels * 2)); w.Write((short)16); w.Write(Encoding.ASCII.GetBytes("data")); w.Write(size);
            for (int i = 0; i < frames * channels; i++) w.Write((short)1000);
            return ((MemoryStream)w.BaseStream).ToArray();
        }

        /// <summary>
        /// A byte[] goes in as it is; any other value must be a string, and it is stored as UTF-8.
        /// </summary>
        static byte[] Bytes(object data) => data as byte[] ?? Encoding.UTF8.GetBytes((string)data);

        public static string File(string dir, string name, object data)
        {
            string path = Path.Combine(dir, name);
            System.IO.File.WriteAllBytes(path, Bytes(data));
            return path;
        }

        // A .ssdx of the entries: name, data, name, data, ...
        public static string Ssdx(string dir, string name, params object[] entries)
        {
            string path = Path.Combine(dir, name);
            // Entries are written in argument order under their names as given, case included.
            using (var zip = new ZipArchive(System.IO.File.Create(path), ZipArchiveMode.Create))
                for (int i = 0; i < entries.Length; i += 2)
                    using (var s = zip.CreateEntry((string)entries[i]).Open())
                        s.Write(Bytes(entries[i + 1]), 0, Bytes(entries[i + 1]).Length);
            return path;
        }

        public static DataFileClass Data(this Form1 f, string name)
        {
            // null when no data file has that name; two files of one name would make
            // SingleOrDefault throw.
            return f.Get<List<DataFileClass>>("mDataList").SingleOrDefault(d => d.mFileName == name);
        }

        public static string[] Names(this Form1 f)
        {
            return f.Get<List<DataFileClass>>("mDataList").Select(d => d.mFileName).ToArray();
        }

        public static string Text(this DataFileClass d) => Encoding.UTF8.GetString(d.mMemory.ToArray());

        public static string[] Rows(this Form1 f, string list, int column = 0)
        {
            // Column 0 is the item text and higher columns are its sub-items.
            return f.Get<ListView>(list).Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }
    }

    // The project jobs (settings, new, open, save, import) and the sound-file list rows.
    public class ProjectJobTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder.
        /// </summary>
        readonly string dir = Dialogs.TempDir();

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SettingsDialogIsKeptInSettingsXml()
        {
            var f = Dialogs.Open();
            // The dialog gets the temp folder and both program check boxes, and OK applies them.
            Dialogs.Answer(() => f.Press("settingsSToolStripMenuItem_Click"), d =>
            {
                var s = (FormSettings)d;
                s.textBox_TempDir.Text = dir;
                s.checkBox_IgnoreProgramWarning.Checked = true;
                s.checkBox_AutoProgram.Checked = true;
                Dialogs.Ok(d);
            });

            // The save the closing window does, then the read of a new window; the settings file
            // beside the runner is put back as it was.
            string cfg = Path.Combine(Application.StartupPath, "config"), xml = Path.Combine(cfg, "settings.xml");
            bool hadDir = Directory.Exists(cfg);
            // The existing settings file is kept so that the finally block can put it back.
            byte[] old = File.Exists(xml) ? File.ReadAllBytes(xml) : null;
            try
            {
                // Form1_FormClosing saves the settings, and a new Form1 has read them by the end
                // of its constructor, before any Load runs.
                f.Call("Form1_FormClosing", f, new FormClosingEventArgs(CloseReason.UserClosing, false));
                ParamManager back;
                using (var g = new Form1())
                    back = g.Get<ParamManager>("gAppSettings");
                Assert.Equal(dir, back.GetParam("SYSTEM.TEMPDIR"));
                Assert.True(back.GetParamBool("PROGRAM.WARNING"));
                Assert.True(back.GetParamBool("PROGRAM.AUTOPROGRAMWHENNOSOUND"));
                Assert.Equal("en", back.GetParam("LANG"));
                Assert.Equal(f.Width.ToString(), back.GetParam("Windows-W"));
            }
            finally
            {
                // Puts back the earlier file, or removes what the test created, down to the config
                // folder if it did not exist before.
                if (old != null) File.WriteAllBytes(xml, old);
                else if (hadDir) File.Delete(xml);
                else Directory.Delete(cfg, true);
            }
        }

        [Fact]
        public void NewProjectClearsFilesInfoAndCvs()
        {
            var f = Dialogs.Open();
            f.Call("RegisterImportFile", Projects.File(dir, "main.csv", "wait,100,,\r\n"));
            f.Get<TextBox>("textBox_DataTitle").Text = "Steam";
            f.Call("SetCVValueFromList", 29, 2);
            // The project is saved first, so New has a file, a title and a changed CV to clear.
            f.Call("SaveProject", Path.Combine(dir, "first.ssdx"));

            f.Press("newProjectToolStripMenuItem_Click");

            Assert.Empty(f.Names());
            Assert.Empty(f.Rows("listViewFlowTree"));
            Assert.Equal("", f.Get<TextBox>("textBox_DataTitle").Text);
            // CV 29 returns to 10, the value the list holds when no project is loaded.
            Assert.Equal(10, f.Call("GetCVValueFromList", 29));
            // Overwrite asks for a name, as for a project never saved.
            string offered = null;
            Dialogs.Answer(() => f.Press("overwriteProjectToolStripMenuItem_Click"),
                d => { offered = Dialogs.FileName(d).Text; d.DialogResult = DialogResult.Cancel; });
            // Cancelling the box writes nothing; the name offered is the default one, spelled as
            // the program has it.
            Assert.Equal("UnknowSound.ssdx", offered);
        }

        [Fact]
        public void OpenProjectReadsFilesInfoCvsAndVolumes()
        {
            var f = Dialogs.Open();
            var cvs = new MemoryStream();
            f.Call("SaveCVData", cvs);
            // Byte 28 of the CV block holds CV 29, which is why GetCVValueFromList(29) reads 6
            // after opening.
            cvs.GetBuffer()[28] = 6;
            string path = Projects.Ssdx(dir, "a.ssdx", "HORN.WAV", Projects.Wav(2, 32000, 100), "main.csv", "play,HORN.WAV,,\r\n",
                "SoundInfo.txt", "DATATITLE,Steam\r\n", "CVDEFAULT.BIN", cvs.ToArray(), "WAVVOLUME.TXT", "HORN.WAV,,50,32000,16,1,400,\r\n");

            f.Call("OpenProjectFile", path);

            // A stereo sound, kept as it is in the project, says Stereo; an upper-case extension is read too.
            Assert.Equal(new[] { "32000Hz, 16bit, Stereo" }, f.Rows("listViewFileTree", 3));
            Assert.Equal(new[] { "50%" }, f.Rows("listViewFileTree", 4));
            Assert.Equal(new[] { "main.csv" }, f.Rows("listViewFlowTree"));
            Assert.Equal("Steam", f.Get<TextBox>("textBox_DataTitle").Text);
            Assert.Equal(6, f.Call("GetCVValueFromList", 29));
            // The window title starts with the project's file name, and the path becomes recent
            // file 0.
            Assert.StartsWith("a.ssdx - ", f.Text);
            Assert.Equal(path, f.Get<ParamManager>("gAppSettings").GetRecentFile(0));
        }

        [Fact]
        public void SaveProjectWritesEveryFileAndInfoAndUpdatesRecentFiles()
        {
            var f = Dialogs.Open();
            f.Call("RegisterImportFile", Projects.File(dir, "horn.wav", Projects.Wav(1, 16000, 100)));
            f.Call("RegisterImportFile", Projects.File(dir, "main.csv", "play,horn.wav,,\r\n"));
            f.Get<TextBox>("textBox_DataTitle").Text = "Steam";
            f.Call("SetCVValueFromList", 29, 2);
            string path = Path.Combine(dir, "b.ssdx");

            f.Call("SaveProject", path);

            using (var zip = ZipFile.OpenRead(path))
            {
                Func<string, byte[]> entry = n => { var m = new MemoryStream(); zip.GetEntry(n).Open().CopyTo(m); return m.ToArray(); };
                // The save writes every data file plus CVDEFAULT.BIN, SoundInfo.txt and
                // WAVVOLUME.TXT. The names are sorted ordinally, so upper case comes first.
                Assert.Equal(new[] { "CVDEFAULT.BIN", "SoundInfo.txt", "WAVVOLUME.TXT", "horn.wav", "main.csv" },
                    zip.Entries.Select(e => e.Name).OrderBy(n => n, StringComparer.Ordinal));
                Assert.Equal(f.Data("horn.wav").mMemory.ToArray(), entry("horn.wav"));
                Assert.Equal("play,horn.wav,,\r\n", Encoding.UTF8.GetString(entry("main.csv")));
                Assert.Contains("DATATITLE,Steam\r\n", Encoding.UTF8.GetString(entry("SoundInfo.txt")));
                // CV 29 is stored at byte 28, set to 2 above.
                Assert.Equal(2, entry("CVDEFAULT.BIN")[28]);
                // The line for the mono 16 kHz sound has the default volume 100, channel field 0,
                // and 100 frames of 2 bytes, which gives 200.
                Assert.Equal("horn.wav,,100,16000,16,0,200,\r\n", Encoding.UTF8.GetString(entry("WAVVOLUME.TXT")));
            }
            // The File menu fills its recent-file list when it drops down, so the handler is
            // pressed before that list is read.
            f.Press("fileFToolStripMenuItem_DropDownOpening");
            Assert.Equal(path, f.Get<ToolStripMenuItem>("recentFilesToolStripMenuItem").DropDownItems[0].Text);
        }

        [Fact]
        public void ImportTurnsWavMonoAndAsksBeforeReplacing()
        {
            var f = Dialogs.Open();

            f.Call("RegisterImportFile", Projects.File(dir, "horn.wav", Projects.Wav(2, 22050, 2205)));
            f.Call("RegisterImportFile", Projects.File(dir, "sub.csv", "wait,100,,\r\n"));

            DataFileClass horn = f.Data("horn.wav");
            // The stereo sound is stored mono: 2205 samples of 2 bytes after the 44-byte header.
            Assert.Equal(44 + 4410, horn.mFileSize);
            Assert.Equal(new[] { "22050Hz, 16bit, Mono" }, f.Rows("listViewFileTree", 3));
            Assert.Equal(new[] { "sub.csv" }, f.Rows("listViewFlowTree"));
            Assert.Equal("wait,100,,\r\n", f.Data("sub.csv").Text());
            // The memory use counts a 22050 Hz sound as the decoder stores it (GetWavSize).
            Assert.Equal((int)(uint)f.Call("GetWavSize", 22050u, (uint)horn.mFileSize) + 12, f.Call("GetFileSizeAll"));

            // A second file of the same name asks first; Yes replaces the old one, leaving one
            // horn.wav.
            Dialogs.Answer(() => f.Call("RegisterImportFile", Projects.File(dir, "horn.wav", Projects.Wav(1, 8000, 10))), Dialogs.Yes);
            Assert.Equal(new[] { "horn.wav", "sub.csv" }, f.Names().OrderBy(n => n));
            Assert.Equal(8000u, f.Data("horn.wav").mWavSampleRate);
            // An upper-case extension is a sound too.
            f.Call("RegisterImportFile", Projects.File(dir, "BELL.WAV", Projects.Wav(1, 16000, 10)));
            Assert.Equal(16000u, f.Data("BELL.WAV").mWavSampleRate);

            // A 44.1 kHz stereo file with a 4-byte fact chunk between fmt and data.
            byte[] plain = Projects.Wav(2, 44100, 441);
            // The first 36 bytes of the plain file are kept with a new first size of plain.Length
            // + 4, which is the new length minus 8. The 12-byte fact chunk follows them, then the
            // data chunk.
            byte[] fact = plain.Take(4).Concat(BitConverter.GetBytes(plain.Length + 4)).Concat(plain.Skip(8).Take(28))
                .Concat(Encoding.ASCII.GetBytes("fact")).Concat(BitConverter.GetBytes(4)).Concat(BitConverter.GetBytes(441))
                .Concat(plain.Skip(36)).ToArray();
            f.Call("RegisterImportFile", Projects.File(dir, "steam.wav", fact));
            DataFileClass steam = f.Data("steam.wav");
            // The fact chunk is passed over. The 441 frames become 441 mono samples of 882 bytes,
            // and a length of 10 is 441 samples at 44100 Hz in milliseconds.
            Assert.Equal(44 + 882, steam.mFileSize);
            Assert.Equal(new uint[] { 44100, 0, 10 }, new[] { steam.mWavSampleRate, steam.mWavChannel, steam.mWavLength });
        }

        [Fact]
        public void SoundListVolumeReplaceExportRenameDelete()
        {
            var f = Dialogs.Open();
            f.Call("OpenProjectFile", Projects.Ssdx(dir, "a.ssdx", "horn.wav", Projects.Wav(2, 32000, 100), "main.csv", "play,horn.wav,,\r\n"));
            var files = f.Get<ListView>("listViewFileTree");
            // The list needs its handle before selecting an item has any effect.
            files.Handle.ToString();
            Action select = () => files.Items[0].Selected = true;

            select();
            // The handler is given toolStripMenuItem20 as sender, and the volume it sets, 150%,
            // follows from that sender.
            f.Call("toolStripMenuItem16_Click", f.Get<ToolStripMenuItem>("toolStripMenuItem20"), EventArgs.Empty);
            Assert.Equal("32000Hz, 16bit, Stereo", f.Rows("listViewFileTree", 3)[0]);
            Assert.Equal("150%", f.Rows("listViewFileTree", 4)[0]);

            // The flow open in the editor, not selected in the flow list, is reopened rewritten.
            f.Call("OpenSoundFlow", f.Data("main.csv"), 0);
            select();
            // Replace asks for the new file, then shows a box closed with OK. horn.wav leaves the
            // data list and bell.wav is added after main.csv.
            Dialogs.Answer(() => f.Press("replaceToOtherSoundToolStripMenuItem_Click"),
                Dialogs.File(Projects.File(dir, "bell.wav", Projects.Wav(1, 16000, 10))), Dialogs.Ok);
            Assert.Equal(new[] { "main.csv", "bell.wav" }, f.Names());
            Assert.Equal(new[] { "bell.wav" }, f.Rows("listViewFileTree"));
            f.Call("SaveSoundFlowTemp", false);
            Assert.StartsWith("play,bell.wav,", f.Data("main.csv").Text());
            // A new sound of the same name takes the old one's place.
            select();
            // A new file whose name is already present adds a Yes before the closing OK; the 8000
            // Hz bell.wav takes the place of the 16000 Hz one.
            Dialogs.Answer(() => f.Press("replaceToOtherSoundToolStripMenuItem_Click"),
                Dialogs.File(Projects.File(dir, "bell.wav", Projects.Wav(1, 8000, 10))), Dialogs.Yes, Dialogs.Ok);
            Assert.Equal(8000u, f.Data("bell.wav").mWavSampleRate);

            select();
            string exported = Path.Combine(dir, "out.wav");
            Dialogs.Answer(() => f.Press("exportToolStripMenuItem_Click"), Dialogs.File(exported));
            // The export writes the stored bytes as they are.
            Assert.Equal(f.Data("bell.wav").mMemory.ToArray(), File.ReadAllBytes(exported));

            select();
            // The rename keeps the file in the same place in the data list.
            Dialogs.Answer(() => f.Press("renameToolStripMenuItem_Click"), Dialogs.Input("gong.wav"));
            Assert.Equal(new[] { "main.csv", "gong.wav" }, f.Names());
            Assert.Equal(new[] { "gong.wav" }, f.Rows("listViewFileTree"));

            select();
            Dialogs.Answer(() => f.Press("deleteFileToolStripMenuItem_Click"), Dialogs.Yes);
            Assert.Equal(new[] { "main.csv" }, f.Names());
            Assert.Empty(f.Rows("listViewFileTree"));
        }

        [Fact]
        public void ImportChosenFilesFromAnotherSsdx()
        {
            string other = Projects.Ssdx(dir, "other.ssdx", "a.wav", Projects.Wav(1, 16000, 10), "b.wav", Projects.Wav(1, 16000, 20),
                "sub.csv", "wait,1,,\r\n", "SoundInfo.txt", "DATATITLE,X\r\n");
            var f = Dialogs.Open();
            f.Call("RegisterImportFile", Projects.File(dir, "main.csv", "play,b.wav,,\r\n"));
            object[] listed = null;

            Dialogs.Answer(() => f.Press("importFromSsdxFileToolStripMenuItem_Click"), Dialogs.File(other), d =>
            {
                // The dialog lists the wav and csv entries of the other project, but not
                // SoundInfo.txt. Items 1 and 2, b.wav and sub.csv, are checked.
                var list = ((FormImportSSDX)d).checkedListBox_ssdx;
                listed = list.Items.Cast<object>().ToArray();
                list.SetItemChecked(1, true);
                list.SetItemChecked(2, true);
                Dialogs.Ok(d);
            });

            Assert.Equal(new object[] { "a.wav", "b.wav", "sub.csv" }, listed);
            // Only the checked entries are added, after the existing main.csv; a.wav stays out.
            Assert.Equal(new[] { "main.csv", "b.wav", "sub.csv" }, f.Names());
            Assert.Equal(new[] { "b.wav" }, f.Rows("listViewFileTree"));
            Assert.Equal(new[] { "main.csv", "sub.csv" }, f.Rows("listViewFlowTree"));
        }
    }
}
