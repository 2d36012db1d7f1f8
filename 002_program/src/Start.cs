using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Program
{
    static class Start
    {
        [STAThread]
        static void Main()
        {
            if (Type.GetType("Mono.Runtime") != null)
            {
                // program pisany pod polski Windows (przecinek dziesiętny, daty yyyy-MM-dd); Mono nie ma takich ustawień regionalnych
                CultureInfo pl = (CultureInfo)new CultureInfo("pl-PL").Clone();
                pl.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
                Thread.CurrentThread.CurrentCulture = pl;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
