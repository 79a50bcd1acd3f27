using System.Windows.Forms;

namespace OblaRio
{
    /// <summary>
    /// Shown modeless while data is written to the decoder. The caller sets labelDescription and
    /// moves progressBarMain from 0 to 100, the percentage the copy reports.
    /// </summary>
    public partial class FormProgress : Form
    {
        public FormProgress()
        {
            InitializeComponent();
        }
    }
}
