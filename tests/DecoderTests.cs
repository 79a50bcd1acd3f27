using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OblaRio.Tests
{
    // The decoder over serial (write, decoder tab, detection, CV programming), against the decoder
    // stand-in (stubs/decoder) on a pseudo-terminal; tests/run preloads the library that lets Mono's
    // SerialPort open it.
    public class DecoderTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own random link path.
        /// </summary>
        readonly string link = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly string firmware = Path.Combine(Application.StartupPath, "firmware");
        Process decoder;

        // Starts the stand-in (decoder 201, long address 1234) and sets the port it prints for the WMI stand-in.
        Form1 Detected(string options = "")
        {
            // Options are appended to the argument string, so they must begin with a space.
            var info = new ProcessStartInfo("python3", Path.Combine(Application.StartupPath, "../../../../stubs/decoder/decoder.py")
                + " --link " + link + " --pid 201 --fver 1.2.3 --title Steam --ver 2024.02.15 --description Notes --cv 29=34 --cv 17=196 --cv 18=210" + options)
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            decoder = Process.Start(info);
            decoder.BeginErrorReadLine();
            // Each of the first two output lines is an assignment: dropping its first 7 characters
            // and splitting at the first '=' gives the name and the value, whose single quotes are
            // removed.
            for (int i = 0; i < 2; i++)
            {
                string[] setting = decoder.StandardOutput.ReadLine().Substring(7).Split(new[] { '=' }, 2);
                Environment.SetEnvironmentVariable(setting[0], setting[1].Trim('\''));
            }
            // The form is created only after both settings are in place, and one tick runs
            // detection.
            var f = Form1Access.Loaded();
            f.Call("timerDriveSearch_Tick", null, EventArgs.Empty);
            return f;
        }

        public void Dispose()
        {
            if (decoder != null)
            {
                decoder.Kill();
                decoder.WaitForExit();
                File.Delete(link);
            }
            Environment.SetEnvironmentVariable("OBLARIO_DECODER_PORT", null);
            Environment.SetEnvironmentVariable("OBLARIO_DECODER_PNP", null);
            if (Directory.Exists(firmware)) Directory.Delete(firmware, true);
        }

        [Fact]
        public void TimerTickShowsTypeFirmwareAndSoundInfo()
        {
            // The replies come a line at a time, 20 ms apart; they are read on up to FIN.
            var f = Detected(" --gap 20");
            var comm = f.Get<SmileComm>("Comm");

            // Decoder 201 selects entry 1 of the decoder choice.
            Assert.Equal(SmileComm.DecoderState.FoundSerial, comm.State);
            Assert.Equal(link, comm.ComPort);
            Assert.Equal(1, f.Get<ComboBox>("cBox_SelectedDecoder").SelectedIndex);
            Assert.Equal(comm.DecoderType, f.Get<Label>("label_DecoderType").Text);
            Assert.Equal("1.2.3", f.Get<Label>("label_DecoderVer").Text);
            Assert.Equal(comm.DecoderType + " - 1.2.3", f.Get<ToolStripStatusLabel>("toolStripStatusLabel2").Text);
            Assert.Equal("Title : Steam\r\nDate : 2024.02.15\r\nNotes : Notes\r\n", f.Get<Label>("label_DecoderSoundInfo").Text);
            // The sound information is read once per detection, not on every tick.
            f.Get<Label>("label_DecoderSoundInfo").Text = "";
            f.Call("timerDriveSearch_Tick", null, EventArgs.Empty);
            Assert.Equal("", f.Get<Label>("label_DecoderSoundInfo").Text);

            // A stopped stand-in takes its port away, as an unplugged decoder does: the next tick clears the fields.
            Process.Start("kill", decoder.Id.ToString()).WaitForExit();
            decoder.WaitForExit();
            decoder = null;
            f.Call("timerDriveSearch_Tick", null, EventArgs.Empty);
            Assert.Equal(SmileComm.DecoderState.None, comm.State);
            Assert.Equal("-", f.Get<Label>("label_DecoderType").Text);
            Assert.Equal("Unknown decoder/firmware", f.Get<ToolStripStatusLabel>("toolStripStatusLabel2").Text);
            f.Dispose();
        }

        [Fact]
        public void CvProgrammingWritesReadsAndTakesValuesIntoProject()
        {
            var f = Detected();
            Assert.Equal("1.2.3", f.Get<SmileComm>("Comm").FirmVersion);
            EventHandler idle = null;
            idle = (s, e) =>
            {
                // ShowDialog blocks the test, so this Idle handler drives the dialog once it is
                // visible and removes itself to run only once.
                var dlg = Application.OpenForms.OfType<CVProgramForm>().FirstOrDefault();
                if (dlg == null || !dlg.Visible) return;
                Application.Idle -= idle;
                // Row 2 is CV3: it is written, read back, and applied to the project.
                dlg.listView1.Items[2].Selected = true;
                Press(dlg, "buttonWrite");
                Press(dlg, "buttonRead");
                Press(dlg, "buttonApply");
                // If applying did not end the dialog with Yes, it is closed so ShowDialog returns.
                if (dlg.DialogResult != DialogResult.Yes) dlg.Close();
            };
            Application.Idle += idle;
            f.Call("cVProgrammingToolStripMenuItem_Click", null, EventArgs.Empty);

            // CV3 keeps the project's 120 only if the decoder held the value written to it; the
            // address editor shows the decoder's long address.
            var cvs = f.Get<ListView>("listView_CVlist").Items;
            // Entries 1, 2 and 28 are CV2, CV3 and CV29.
            Assert.Equal(new[] { "0", "120", "34" }, new[] { 1, 2, 28 }.Select(i => cvs[i].SubItems[2].Text));
            Assert.True(f.Get<CheckBox>("checkBox_CV29_LongAddr").Checked);
            // From --cv 17=196 18=210: (196 − 192) × 256 + 210 = 1234, and CV29's 34 = 32 + 2
            // checks the long-address box.
            Assert.Equal(1234, f.Get<NumericUpDown>("numericUpDown_LocAddr").Value);
            f.Dispose();
        }

        static void Press(Form dlg, string button)
        {
            ((Button)dlg.Controls.Find(button, true)[0]).PerformClick();
        }

        [Fact]
        public void StoppedDecoderClearsFieldsAndFailsCvRead()
        {
            var f = Detected();
            var comm = f.Get<SmileComm>("Comm");
            Assert.Equal("1.2.3", comm.FirmVersion);
            Process.Start("kill", "-STOP " + decoder.Id).WaitForExit();

            // With no reply the port, type and version are cleared and the labels fall back to
            // their blanks.
            f.Call("CommunicateWithRP2040");
            Assert.Equal(new[] { "", "", "" }, new[] { comm.ComPort, comm.DecoderType, comm.FirmVersion });
            Assert.Equal("-", f.Get<Label>("label_DecoderType").Text);
            Assert.Equal("-", f.Get<Label>("label_DecoderVer").Text);
            Assert.Equal("Unknown decoder/firmware", f.Get<ToolStripStatusLabel>("toolStripStatusLabel2").Text);

            // The port is set back by hand so the dialog tries to read and gets no answer.
            comm.ComPort = link;
            var dlg = new CVProgramForm(comm);
            // Column 4 of a row receives the read result.
            dlg.listView1.Items.Add(new ListViewItem(new[] { "CV1", "", "3", "", "-" }));
            dlg.Shown += (s, e) => { Press(dlg, "buttonRead"); dlg.Close(); };
            dlg.ShowDialog();
            Assert.Equal("Read error", dlg.listView1.Items[0].SubItems[4].Text);
            f.Dispose();
        }

        [Fact]
        public void WriteWithoutBootDriveResetsDecoderAt1200Baud()
        {
            var f = Detected();
            Assert.True((bool)f.Call("ResetRP2040"));
            Assert.Equal(link, f.Get<ComboBox>("cBox_SerialPortName").Items[0]);
            var stty = Process.Start(new ProcessStartInfo("stty", "-F " + link + " speed") { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.Equal("1200", stty.StandardOutput.ReadToEnd().Trim());
            f.Dispose();
        }

        [Fact]
        public void DecoderTypeChoiceListsItsFirmwaresAndPicture()
        {
            // The folder is filled before the form loads, and its list shows these files right
            // after loading.
            Directory.CreateDirectory(firmware);
            foreach (string name in new[] { "a_MTC21.uf2", "b_SLIM.uf2", "c_SLIM.uf2", "d_SLIM.txt" })
            {
                File.WriteAllText(Path.Combine(firmware, name), "");
            }
            var f = Form1Access.Loaded();
            var list = f.Get<ListBox>("listBox_Firmwares");
            var picture = f.Get<PictureBox>("pictureBoxDecoder");
            var image = picture.Image;
            // At the first decoder type only the MTC21 file is listed.
            Assert.Equal(new object[] { "a_MTC21.uf2" }, list.Items.Cast<object>());

            f.Get<ComboBox>("cBox_SelectedDecoder").SelectedIndex = 2;
            // Type 2 lists the two SLIM .uf2 files but not the .txt; they are sorted here because
            // the list's own order is not checked.
            Assert.Equal(new[] { "b_SLIM.uf2", "c_SLIM.uf2" }, list.Items.Cast<string>().OrderBy(n => n));
            Assert.Equal(1, list.SelectedIndex);
            // The picture is replaced when the type changes.
            Assert.NotSame(image, picture.Image);
            f.Dispose();
        }
    }
}
