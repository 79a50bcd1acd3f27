/*
 * Drives Form1's CV and sound-data features through Dialogs and the Get, Call and Press helpers,
 * which reach the form's controls, fields and handlers by name. Each test opens its own form,
 * changes controls or the data list directly, and checks labels, the CV list or the files the form
 * writes. Modal dialogs are answered through Dialogs.Answer with a reply such as Dialogs.Input or
 * Dialogs.File. The binary CV file has one byte per CV, byte n−1 holding CV n, so file and list
 * are compared by CV number.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OblaRio.Tests
{
    public class CVJobTests
    {
        /// <summary>
        /// Item no−1 is CV no, and sub-item 2 is its value column, so CV(f, 3) reads Items[2].
        /// </summary>
        static string CV(Form1 f, int no) => f.Get<ListView>("listView_CVlist").Items[no - 1].SubItems[2].Text;

        [Fact]
        public void SoundDataInformationKeptInSoundInfoAndSizesShown()
        {
            using (var f = Dialogs.Open())
            {
                // A flow counts at its size, a 48 kHz sound at 2/3 of it; the memory is 15 MiB.
                var files = f.Get<List<DataFileClass>>("mDataList");
                files.Add(new DataFileClass { mFileName = "main.csv", mFileType = "csv", mFileSize = 13 });
                files.Add(new DataFileClass { mFileName = "a.wav", mFileType = "wav", mFileSize = 3000000, mWavSampleRate = 48000 });
                // Worked figure: 13 + 3,000,000 × 2/3 = 2,000,013 bytes, and 2,000,013 of
                // 15,728,640 is 12.7%, which the label shows as 12%.
                Assert.Equal(2000013, f.Call("GetFileSizeAll"));
                Assert.Equal("2files", f.Get<Label>("label_FileNums").Text);
                Assert.Equal("2,000,013 bytes", f.Get<Label>("label_SoundDataSize").Text);
                Assert.Equal("Memory usage 12%", f.Get<ToolStripStatusLabel>("toolStatusLabel_FileSizeSum").Text);
                // The expected 101% matches this file counted at its full 14,000,000 bytes:
                // 16,000,013 of 15,728,640 is 101.7%, over the limit, so the label adds the error
                // mark.
                files.Add(new DataFileClass { mFileName = "b.wav", mFileType = "wav", mFileSize = 14000000, mWavSampleRate = 8000 });
                f.Call("GetFileSizeAll");
                Assert.Equal("Memory usage 101% [ERROR]", f.Get<ToolStripStatusLabel>("toolStatusLabel_FileSizeSum").Text);

                f.Get<TextBox>("textBox_DataTitle").Text = "Steam 1";
                f.Get<TextBox>("textBox_DataDescription").Text = "Two cylinders, 2\r\nsecond line";
                // Fills the version box with today's date, which the round trip expects back as
                // yyyy.MM.dd.
                f.Press("button_setToday_Click");
                // The three boxes are emptied between storing and reading back, so the asserts
                // pass only if the values came back from the stored sound information.
                f.Call("SetSoundDataInfo");
                foreach (string box in new[] { "textBox_DataTitle", "textBox_DataVer", "textBox_DataDescription" })
                    f.Get<TextBox>(box).Text = "";
                f.Call("GetSoundDataInfo");
                Assert.Equal("Steam 1", f.Get<TextBox>("textBox_DataTitle").Text);
                Assert.Equal(DateTime.Today.ToString("yyyy.MM.dd"), f.Get<TextBox>("textBox_DataVer").Text);
                Assert.Equal("Two cylinders, 2\r\nsecond line", f.Get<TextBox>("textBox_DataDescription").Text);
            }
        }

        [Fact]
        public void CVListAddressEditorAndBinCsvExportImport()
        {
            using (var f = Dialogs.Open())
            {
                var list = f.Get<ListView>("listView_CVlist");
                // There are 256 rows, one per CV, matching the 256 bytes of the binary file.
                Assert.Equal(256, list.Items.Count);
                list.Items[2].Selected = true;
                // Double-clicking the selected third row (CV3) asks for a value, and the input
                // reply 99 becomes CV3.
                Dialogs.Answer(() => f.Press("listView_CVlist_DoubleClick"), Dialogs.Input("99"));
                Assert.Equal("99", CV(f, 3));

                // 1000 is 0x03E8: CV17 gets the high byte plus 0xC0 (3 + 192 = 195), CV18 the low
                // byte 0xE8 (232), and CV29 becomes 42 = 32 + 8 + 2.
                f.Get<NumericUpDown>("numericUpDown_LocAddr").Value = 1000;
                Assert.Equal(new[] { "195", "232", "42" }, new[] { CV(f, 17), CV(f, 18), CV(f, 29) });
                Assert.Equal("LONG ADDRESS", f.Get<Label>("label_CVAddrMode").Text);

                string dir = Dialogs.TempDir(), bin = Path.Combine(dir, "cv.bin"), csv = Path.Combine(dir, "cv.csv");
                // SaveCVData writes to a stream the caller opens and closes; SaveCVDataCSV takes a
                // path.
                using (var s = File.Create(bin))
                    f.Call("SaveCVData", s);
                f.Call("SaveCVDataCSV", csv);
                byte[] bytes = File.ReadAllBytes(bin);
                Assert.Equal(256, bytes.Length);
                // Byte indexes start at zero, so bytes[2] is CV3 and bytes[28] is CV29.
                Assert.Equal(new byte[] { 99, 195, 232, 42 }, new[] { bytes[2], bytes[16], bytes[17], bytes[28] });
                Assert.Equal("CV17,195,\"" + list.Items[16].SubItems[1].Text + "\"", File.ReadAllLines(csv)[16]);

                // CV119 takes 1..40 and CV197 1..32: anything else loads as their defaults 30 and 16.
                bytes[118] = 41;
                bytes[196] = 0;
                File.WriteAllBytes(bin, bytes);
                // A new project puts the address back to 3, so reading 1000 afterwards shows the
                // load restored it.
                f.Press("newProjectToolStripMenuItem_Click");
                Assert.Equal(3, f.Get<NumericUpDown>("numericUpDown_LocAddr").Value);
                // Loading sets the address editor and the long-address box from CV17, CV18 and
                // CV29, keeps CV3's 99, and replaces the out-of-range CV119 and CV197 with their
                // defaults.
                f.Call("LoadCVDataFromFile", bin);
                Assert.Equal(1000, f.Get<NumericUpDown>("numericUpDown_LocAddr").Value);
                Assert.True(f.Get<CheckBox>("checkBox_CV29_LongAddr").Checked);
                Assert.Equal(new[] { "99", "30", "16" }, new[] { CV(f, 3), CV(f, 119), CV(f, 197) });
            }
        }

        [Fact]
        public void CVEditorsShowAndWriteTheirOwnCVs()
        {
            using (var f = Dialogs.Open())
            {
                // Starts from the form's own export so every other CV keeps its current value.
                string bin = Path.Combine(Dialogs.TempDir(), "cv.bin");
                using (var s = File.Create(bin))
                    f.Call("SaveCVData", s);
                byte[] bytes = File.ReadAllBytes(bin);
                // Index is CV number minus one: these set CV64, CV65, CV196 and CV197.
                bytes[63] = 197;
                bytes[64] = 0x37;
                bytes[195] = 20;
                bytes[196] = 10;
                File.WriteAllBytes(bin, bytes);
                f.Call("LoadCVDataFromFile", bin);
                // The bass slider shows CV196 and the kick-start box CV65.
                Assert.Equal(20, f.Get<TrackBar>("trackBar_ToneControl_Bass").Value);
                Assert.Equal(0x37, f.Get<NumericUpDown>("numericUpDown_KickStartVolt").Value);
                // Showing them in the editors changes none of them: the export keeps CV64, CV65 and CV196.
                var back = new MemoryStream();
                f.Call("SaveCVData", back);
                Assert.Equal(new byte[] { 197, 0x37, 20, 10 }, new[] { 63, 64, 195, 196 }.Select(i => back.ToArray()[i]));
                // Changing numericUpDown_BEMFCutoff writes its value into CV10 at once.
                f.Get<NumericUpDown>("numericUpDown_BEMFCutoff").Value = 7;
                Assert.Equal("7", CV(f, 10));
            }
        }

        [Fact]
        public void SpeedCurvePointsAndCsvSaveLoad()
        {
            using (var f = Dialogs.Open())
            {
                // x 50 is point 3, y 105 the value 155; the number box then sets it exactly.
                f.Call("pictureSpeedCurve_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 50, 105, 0));
                // Curve point n, counting from 0, is CV 67 + n: point 3 is CV70, point 5 CV72, and
                // the 28 points span CV67 to CV94.
                Assert.Equal("155", CV(f, 70));
                // The number box follows the point just clicked, so setting it rewrites that
                // point's CV.
                f.Get<NumericUpDown>("numericUpDown_CurvePoint").Value = 160;
                Assert.Equal("160", CV(f, 70));
                // Point 5 clicked at the height the box already shows is set too.
                f.Call("pictureSpeedCurve_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 80, 100, 0));
                Assert.Equal("160", CV(f, 72));

                string dir = Dialogs.TempDir(), saved = Path.Combine(dir, "s.csv"), load = Path.Combine(dir, "l.csv");
                // The saved file has one line per point, CV67 first, so its fourth line holds the
                // 160 set above.
                Dialogs.Answer(() => f.Press("button3_Click"), Dialogs.File(saved));
                Assert.Equal(new[] { "1", "6", "12", "160" }, File.ReadAllLines(saved).Take(4));
                Assert.Equal(28, File.ReadAllLines(saved).Length);

                // Line i holds 9 × i and lands in CV 67 + i: CV67 gets 0, CV70 27 and CV94 243.
                File.WriteAllLines(load, Enumerable.Range(0, 28).Select(i => (i * 9).ToString()));
                Dialogs.Answer(() => f.Press("button_SpdCurveLoad_Click"), Dialogs.File(load));
                Assert.Equal(new[] { "0", "27", "243" }, new[] { CV(f, 67), CV(f, 70), CV(f, 94) });
            }
        }

        [Fact]
        public void MotorConfigurationExportPickAndImport()
        {
            using (var f = Dialogs.Open())
            {
                // The start voltage box writes CV2, so the export holds the line CV,2,40.
                f.Get<NumericUpDown>("numericUpDown_StartVoltage").Value = 40;
                string mcfg = Path.Combine(Dialogs.TempDir(), "m.mcfg");
                Dialogs.Answer(() => f.Press("buttonExportMotorCfg_Click"), Dialogs.File(mcfg));
                Assert.Contains("CV,2,40", File.ReadAllLines(mcfg));

                // Choosing Default.mcfg and pressing OK loads it, which sets CV2 to 16.
                Dialogs.Answer(() => f.Press("motorConfigurationToolStripMenuItem_Click"),
                    d => { ((FormMotorSpecific)d).listViewMotorCfg.Items.Cast<ListViewItem>().Single(i => i.Text == "Default.mcfg").Selected = true; Dialogs.Ok(d); });
                Assert.Equal("16", CV(f, 2));
                // A file in a subfolder of motorcfg is loaded from there.
                string sub = Path.Combine(Application.StartupPath, "motorcfg", "sub");
                Directory.CreateDirectory(sub);
                File.WriteAllText(Path.Combine(sub, "Sub.mcfg"), "CV,2,30\r\n");
                Dialogs.Answer(() => f.Press("motorConfigurationToolStripMenuItem_Click"),
                    d => { ((FormMotorSpecific)d).listViewMotorCfg.Items.Cast<ListViewItem>().Single(i => i.Text == "Sub.mcfg").Selected = true; Dialogs.Ok(d); });
                // The subfolder is removed before the assert so a failing assert still leaves no
                // file behind.
                Directory.Delete(sub, true);
                Assert.Equal("30", CV(f, 2));

                // Importing the earlier export brings CV2 back to 40 and updates the start voltage
                // box from it.
                Dialogs.Answer(() => f.Press("buttonImportMotorCfg_Click"), Dialogs.File(mcfg));
                Assert.Equal("40", CV(f, 2));
                Assert.Equal(40, f.Get<NumericUpDown>("numericUpDown_StartVoltage").Value);
            }
        }
    }
}
