// Stand-in for the renderer behind Drukuj's browser control (Internet Explorer: the document, printing, preview).
// Mono's WebBrowser has no engine here: it holds no document, DocumentText reads back empty and Print throws.
// Where the engine holds no document, the text set is kept and read back, a print goes to a file in the temp
// folder's "wydruki" (one per copy), the preview shows the document's text in a window.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Program
{
    public partial class Drukuj
    {
        class WebBrowser : System.Windows.Forms.WebBrowser
        {
            string tekst = "";

            public new string DocumentText
            {
                get { return base.Document != null ? base.DocumentText : tekst; }
                set { tekst = value ?? ""; base.DocumentText = value; }
            }

            public new void Print()
            {
                if (base.Document != null) { base.Print(); return; }
                string katalog = Path.Combine(Path.GetTempPath(), "wydruki");
                Directory.CreateDirectory(katalog);
                string nazwa = Path.Combine(katalog, DateTime.Now.ToString("yyyyMMdd_HHmmss_fff")), plik = nazwa + ".html";
                for (int kopia = 2; File.Exists(plik); kopia++) plik = nazwa + "_" + kopia + ".html";
                File.WriteAllText(plik, tekst, Encoding.UTF8);
            }

            public new void ShowPrintDialog()
            {
                if (base.Document != null) base.ShowPrintDialog(); else Print();
            }

            public new void ShowPrintPreviewDialog()
            {
                if (base.Document != null) { base.ShowPrintPreviewDialog(); return; }
                string tresc = Regex.Replace(tekst, @"<(script|style|head)\b.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                tresc = Regex.Replace(tresc, @"<\s*(br|/p|/div|/tr|/h\d|/table)\b[^>]*>", "\r\n", RegexOptions.IgnoreCase);
                tresc = WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(tresc, @"<\s*/t[dh]\s*>", "\t", RegexOptions.IgnoreCase), "<[^>]*>", ""));
                using (Form podglad = new Form())
                {
                    podglad.Text = "Podgląd wydruku";
                    podglad.Size = new System.Drawing.Size(800, 900);
                    podglad.Controls.Add(new TextBox { Name = "textPodglad", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = tresc });
                    podglad.ShowDialog(FindForm());
                }
            }
        }
    }
}
