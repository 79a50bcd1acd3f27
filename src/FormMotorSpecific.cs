using System.Windows.Forms;

namespace OblaRio
{
    /// <summary>
    /// Tools > Motor configuration. The caller lists the .mcfg files in listViewMotorCfg and
    /// loads the selected one after OK.
    /// </summary>
    public partial class FormMotorSpecific : Form
    {
        public FormMotorSpecific()
        {
            InitializeComponent();
        }
    }
}
