/*
 * Shows FormImportSSDX and FormTemplate modally on their own, without Form1, and checks what they
 * hold after OK or Cancel. Press clicks the accept or cancel button from the Shown event, once
 * ShowDialog's loop is running, and returns the dialog's result. TemplateFolder builds a temporary
 * folder that each template test deletes at its end.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace OblaRio.Tests
{
    public class DialogTests
    {
        // Shows the dialog and presses its OK (accept) or Cancel button once it is up.
        static DialogResult Press(Form f, bool ok)
        {
            f.Shown += (s, e) => ((Button)(ok ? f.AcceptButton : f.CancelButton)).PerformClick();
            return f.ShowDialog();
        }

        /// <summary>
        /// Holds a flow file, a text file that must not be listed, and an .ssdx zip whose main.csv
        /// is shown as its flow; written without a byte-order mark so the label text compares
        /// exactly.
        /// </summary>
        static string TemplateFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "a.csv"), "wait,100,,,\r\n");
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "");
            using (var zip = new ZipArchive(File.Create(Path.Combine(dir, "b.ssdx")), ZipArchiveMode.Create))
            {
                zip.CreateEntry("x.wav");
                using (var w = new StreamWriter(zip.CreateEntry("main.csv").Open(), new UTF8Encoding(false)))
                    w.Write("play,x.wav,,,\r\n");
            }
            return dir;
        }

        [Fact]
        public void ImportingFilesHoldsTheCheckedNames()
        {
            var f = new FormImportSSDX();
            f.checkedListBox_ssdx.Items.AddRange(new object[] { "a.wav", "main.csv", "b.wav" });
            f.checkedListBox_ssdx.SetItemChecked(0, true);
            f.checkedListBox_ssdx.SetItemChecked(2, true);

            Assert.Equal(DialogResult.OK, Press(f, true));
            // Only the checked items are kept, in list order.
            Assert.Equal(new[] { "a.wav", "b.wav" }, f.ImportingFiles);
        }

        [Fact]
        public void TemplateListsFolderAndShowsFlowOfCsvAndSsdx()
        {
            string dir = TemplateFolder();
            var f = new FormTemplate(dir);

            Assert.Equal(new object[] { "a.csv", "b.ssdx" }, f.listBoxTemplates.Items.Cast<object>());
            Assert.Equal(0, f.listBoxTemplates.SelectedIndex);
            Assert.Equal("wait,100,,,\r\n", f.labelTemplateContents.Text);
            f.listBoxTemplates.SelectedIndex = 1;
            Assert.Equal("play,x.wav,,,\r\n", f.labelTemplateContents.Text);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void TemplateCancelLeavesNoName()
        {
            string dir = TemplateFolder();
            var f = new FormTemplate(dir);
            f.textBoxFlowFileName.Text = "new.csv";

            Press(f, false);
            // Cancel empties the name box, so no file name is handed back.
            Assert.Equal("", f.textBoxFlowFileName.Text);
            Directory.Delete(dir, true);
        }
    }
}
