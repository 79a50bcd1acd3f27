using System;
using System.Windows.Forms;

namespace OblaRio
{
    static class Program
    {
        /// <summary>
        /// The start of the program: the main window (a .ssdx given as the first argument is
        /// opened by Form1_Shown).
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
