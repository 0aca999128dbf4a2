using System;
using System.Windows.Forms;

namespace POS
{
    static class Program
    {
        /// <summary>
        /// The program starts at its main window, Login.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Login());
        }
    }
}
