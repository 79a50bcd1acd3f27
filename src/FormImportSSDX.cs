using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace OblaRio
{
    /// <summary>
    /// Lists the files of another .ssdx (the caller fills checkedListBox_ssdx). After OK,
    /// ImportingFiles holds the checked names in list order.
    /// </summary>
    public partial class FormImportSSDX : Form
    {
        public List<string> ImportingFiles = new List<string>();

        public FormImportSSDX()
        {
            InitializeComponent();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            ImportingFiles.Clear();
            foreach (object item in checkedListBox_ssdx.CheckedItems)
            {
                ImportingFiles.Add(item.ToString());
            }
        }
    }
}
