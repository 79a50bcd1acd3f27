using System.Windows.Forms;

namespace OblaRio
{
    /// <summary>
    /// Asks for one line of text: a new file name or a CV value. The caller sets Text,
    /// label_Input and the first value of textBox1, and reads textBox1 after OK.
    /// </summary>
    public partial class FormInputDlg : Form
    {
        public FormInputDlg()
        {
            InitializeComponent();
        }
    }
}
