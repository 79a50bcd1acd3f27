using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;

namespace OblaRio
{
    /// <summary>
    /// New sound flow: a name and a template. The list holds the *.csv and *.ssdx files of the
    /// template folder, the first one selected. labelTemplateContents shows the chosen
    /// template's flow: the text of a .csv, or the main.csv inside a .ssdx. Any close but OK
    /// empties textBoxFlowFileName, so the caller adds nothing.
    /// </summary>
    public partial class FormTemplate : Form
    {
        private string templateFolder;

        /// <summary>
        /// The template folder beside the program, the one Form1 opens the templates from.
        /// </summary>
        public FormTemplate()
            : this(Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "template"))
        {
        }

        public FormTemplate(string inTemplateFolder)
        {
            InitializeComponent();
            templateFolder = inTemplateFolder;

            foreach (string pattern in new string[] { "*.csv", "*.ssdx" })
            {
                foreach (string file in Directory.GetFiles(templateFolder, pattern))
                {
                    listBoxTemplates.Items.Add(Path.GetFileName(file));
                }
            }
            if (listBoxTemplates.Items.Count > 0)
            {
                listBoxTemplates.SelectedIndex = 0;
            }
        }

        private void listBoxTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            labelTemplateContents.Text = "";
            if (listBoxTemplates.SelectedIndex < 0)
            {
                return;
            }
            string path = Path.Combine(templateFolder, (string)listBoxTemplates.SelectedItem);
            if (Path.GetExtension(path).ToLower() == ".ssdx")
            {
                // Entry names are read as Shift_JIS, as Form1 reads and writes them.
                using (ZipArchive zipArchive = ZipFile.Open(path, ZipArchiveMode.Read, Encoding.GetEncoding("shift_jis")))
                {
                    ZipArchiveEntry entry = zipArchive.GetEntry("main.csv");
                    if (entry != null)
                    {
                        using (StreamReader sr = new StreamReader(entry.Open(), Encoding.UTF8))
                        {
                            labelTemplateContents.Text = sr.ReadToEnd();
                        }
                    }
                }
            }
            else
            {
                labelTemplateContents.Text = File.ReadAllText(path, Encoding.UTF8);
            }
        }

        private void FormTemplate_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
            {
                textBoxFlowFileName.Text = "";
            }
        }
    }
}
