// Stand-in for Pechkin (wkhtmltopdf wrapper, an HTML to PDF renderer not available here).
// Convert gives a minimal valid one-page PDF holding the HTML's text: tags stripped, plain text lines
// (Helvetica, WinAnsi; letters outside it lose their accents), the footer's right text at the bottom.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Pechkin
{
    public class GlobalConfig { }

    public class FooterSettings
    {
        internal string RightText = "";
        /// <summary>
        /// Ignored here, unlike Pechkin, which applies it to the footer.
        /// </summary>
        public FooterSettings SetFontSize(double size) { return this; }
        public FooterSettings SetFontName(string name) { return this; }
        public FooterSettings SetRightText(string text) { RightText = text ?? ""; return this; }
    }

    public class ObjectConfig
    {
        public FooterSettings Footer { get; } = new FooterSettings();
        /// <summary>
        /// Both setters below are ignored here, unlike Pechkin, where they turn on printed
        /// backgrounds and the screen media type.
        /// </summary>
        public ObjectConfig SetPrintBackground(bool value) { return this; }
        public ObjectConfig SetScreenMediaType(bool value) { return this; }
    }

    public class SimplePechkin
    {
        public SimplePechkin(GlobalConfig config) { }

        /// <summary>
        /// Unlike Pechkin's wkhtmltopdf layout, only the text survives here: lines are cut at 100
        /// characters, and anything past 70 lines is dropped.
        /// </summary>
        public byte[] Convert(ObjectConfig config, string html)
        {
            string tekst = Regex.Replace(html ?? "", @"<(script|style|head)\b.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            tekst = Regex.Replace(tekst, @"<\s*(br|/p|/div|/tr|/h\d|/li|/table)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            tekst = Regex.Replace(tekst, @"<\s*/t[dh]\s*>", "  ", RegexOptions.IgnoreCase);
            tekst = WebUtility.HtmlDecode(Regex.Replace(tekst, "<[^>]*>", ""));
            var linie = new List<string>();
            foreach (string l in tekst.Split('\n').Select(x => Regex.Replace(x, @"\s+", " ").Trim()).Where(x => x != ""))
                for (int i = 0; i < l.Length; i += 100) linie.Add(l.Substring(i, Math.Min(100, l.Length - i)));
            if (linie.Count > 70) linie.RemoveRange(70, linie.Count - 70);
            var tresc = new StringBuilder("BT /F1 9 Tf 11 TL 40 800 Td\n");
            foreach (string l in linie) tresc.Append("(" + Pdf(l) + ") '\n");
            tresc.Append("ET\nBT /F1 6 Tf 40 25 Td (" + Pdf(config.Footer.RightText) + ") Tj ET\n");
            byte[] strumien = Encoding.GetEncoding(1252).GetBytes(tresc.ToString());
            string[] obiekty = {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                "<< /Length " + strumien.Length + " >>\nstream\n" };
            var ms = new MemoryStream();
            var pozycje = new List<long>();
            Action<string> pisz = s => { byte[] b = Encoding.ASCII.GetBytes(s); ms.Write(b, 0, b.Length); };
            pisz("%PDF-1.4\n");
            for (int i = 0; i < obiekty.Length; i++)
            {
                pozycje.Add(ms.Position);
                pisz((i + 1) + " 0 obj\n" + obiekty[i]);
                if (i == 4) { ms.Write(strumien, 0, strumien.Length); pisz("\nendstream"); }
                pisz("\nendobj\n");
            }
            long xref = ms.Position;
            pisz("xref\n0 6\n0000000000 65535 f \n" + string.Concat(pozycje.Select(p => p.ToString("D10") + " 00000 n \n")));
            pisz("trailer\n<< /Size 6 /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return ms.ToArray();
        }

        static string Pdf(string s)
        {
            s = new string(s.Replace('ł', 'l').Replace('Ł', 'L').Normalize(NormalizationForm.FormD)
                .Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark).ToArray());
            return s.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
        }
    }
}

// Namespaces the code imports from Pechkin; no type of them is called.
