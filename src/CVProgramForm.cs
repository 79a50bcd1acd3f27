using System;
using System.Windows.Forms;

namespace OblaRio
{
    /// <summary>
    /// Tools > CV programming. The caller fills listView1 with one row per CV (row i is CV i+1):
    /// number, name, project value, an empty decoder value and "-" as state. Read fills the
    /// decoder values from the decoder, Write sends the project values of the selected rows.
    /// The Yes button, enabled once a read has filled every decoder value, closes with
    /// DialogResult.Yes so that the caller takes column 3 into the project.
    /// </summary>
    public partial class CVProgramForm : Form
    {
        private SmileComm comm;

        public CVProgramForm(SmileComm inComm)
        {
            InitializeComponent();
            comm = inComm;
        }

        /// <summary>
        /// Reads every row's CV. The first failure stops the read (each failing exchange waits
        /// for the reply time-out), marks that row and leaves the Yes button off.
        /// </summary>
        private void buttonRead_Click(object sender, EventArgs e)
        {
            bool allRead = true;
            Cursor = Cursors.WaitCursor;
            foreach (ListViewItem item in listView1.Items)
            {
                int value;
                if (comm.ReadCV(item.Index + 1, out value))
                {
                    item.SubItems[3].Text = value.ToString();
                    item.SubItems[4].Text = "Read";
                }
                else
                {
                    item.SubItems[4].Text = "Read error";
                    allRead = false;
                    break;
                }
            }
            Cursor = Cursors.Default;
            buttonApply.Enabled = allRead;
        }

        /// <summary>
        /// Writes the project value of each selected row; a written value is also the decoder's
        /// value now. The first failure stops the write.
        /// </summary>
        private void buttonWrite_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            foreach (ListViewItem item in listView1.SelectedItems)
            {
                int value = int.Parse(item.SubItems[2].Text);
                if (comm.WriteCV(item.Index + 1, value))
                {
                    item.SubItems[3].Text = value.ToString();
                    item.SubItems[4].Text = "Written";
                }
                else
                {
                    item.SubItems[4].Text = "Write error";
                    break;
                }
            }
            Cursor = Cursors.Default;
        }
    }
}
