/*
 * The program's start: the home window, from which a subject is chosen.
 */
using System;
using System.Windows.Forms;

namespace PrireTor
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new HomeForm());
        }
    }
}
