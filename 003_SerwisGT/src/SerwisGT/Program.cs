using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace SerwisKonwersja
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            if (Type.GetType("Mono.Runtime") != null)
            {
                // the converter is written for a Polish Windows (decimal comma, dates as yyyy-MM-dd), whose culture Mono lacks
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
