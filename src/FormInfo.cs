using System.Windows.Forms;

namespace OblaRio
{
    /// <summary>
    /// Help > Information: the program's name and the version the caller puts in label_version.
    /// </summary>
    public partial class FormInfo : Form
    {
        public FormInfo()
        {
            InitializeComponent();
        }
    }
}
