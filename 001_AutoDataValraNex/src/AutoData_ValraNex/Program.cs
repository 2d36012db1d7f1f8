/*
 * Starts the Windows Forms app and opens Form1, handing the command-line arguments to it only when
 * at least one is given.
 */
using System;
using System.Windows.Forms;

namespace AutoData_ValraNex
{
    static class Program
    {
        [STAThread]
        static void Main(string[] arg)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (arg != null && arg.Length > 0)
            {
                Application.Run(new Form1(arg));
            }
            else
            {
                Application.Run(new Form1());
            }
        }
    }
}
