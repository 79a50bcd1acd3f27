using System.Windows.Forms;

namespace OblaRio
{
    /// <summary>
    /// Tools > Settings. The caller fills the controls from the settings and reads them back
    /// after OK.
    /// </summary>
    public partial class FormSettings : Form
    {
        public FormSettings()
        {
            InitializeComponent();
        }
    }
}
