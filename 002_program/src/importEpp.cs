/*
 * Reads an EPP text file picked by the user and turns its document item lines into the same
 * twelve-column DataTable, keeping only the item kinds the five flags allow. otworz loads the
 * lines into fields that pozycje reads. pozycje walks the file as sections: after a [NAGLOWEK]
 * marker the first non-empty line is the section header, and [ZAWARTOSC] starts its data rows.
 * Rows under a "TOWARY" header fill a lookup keyed by symbol, and rows under any header with more
 * than one field are read as item lines. After the pass, names and descriptions of matching rows
 * are replaced from the lookup.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Globalization;

namespace Program
{
    public class importEpp
    {
        string adres_pliku = "";
        string[] zawartosc_pliku;

        public void otworz()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Pliki EPP|*.epp|Wszystkie pliki|*.*";
            dialog.Multiselect = false;
            dialog.ShowDialog();

            adres_pliku = dialog.FileName;

            try
            {
                if (adres_pliku != "")
                {
                    zawartosc_pliku = File.ReadAllLines(adres_pliku, Encoding.GetEncoding("Windows-1250"));
                }
            }
            catch (Exception e)
            {
                adres_pliku = "";
                MessageBox.Show(e.Message.ToString());
            }
        }

        /// <summary>
        /// Each flag admits one kind: type 1 as T, 4 as O, 8 as K, 2 without one-off text as U, and
        /// 2 with one-off text as a one-off service.
        /// </summary>
        public DataTable pozycje(bool warunek_towar, bool warunek_usluga, bool warunek_opakowanie, bool warunek_komplet, bool warunek_usluga_jednorazowa)
        {
            // An empty file gives an empty table here, not null.
            if (adres_pliku == "" || zawartosc_pliku == null)
            {
                return null;
            }

            DataTable towary = new DataTable();
            towary.Columns.Add("Typ");
            towary.Columns.Add("Symbol");
            towary.Columns.Add("Nazwa");
            towary.Columns.Add("Opis");
            towary.Columns.Add("Ilosc");
            towary.Columns.Add("JM");
            towary.Columns.Add("CenaNetto");
            towary.Columns.Add("CenaBrutto");
            towary.Columns.Add("WartoscNetto");
            towary.Columns.Add("WartoscBrutto");
            towary.Columns.Add("KwotaVAT");
            towary.Columns.Add("StawkaVAT");

            //sekcje pliku: [NAGLOWEK] - wiersz naglowka, [ZAWARTOSC] - wiersze do nastepnego [NAGLOWEK]
            string naglowek = "";
            // True only between [ZAWARTOSC] and the next bracketed line, so rows elsewhere never
            // reach the parsing below.
            bool zawartosc = false;
            // Product rows keyed by their field 1, and a later row with the same symbol overwrites
            // an earlier one.
            Dictionary<string, string[]> kartoteka = new Dictionary<string, string[]>();

            for (int i = 0; i < zawartosc_pliku.Length; i++)
            {
                string linia = zawartosc_pliku[i].Trim();
                if (linia == "[NAGLOWEK]") { naglowek = ""; zawartosc = false; continue; }
                // naglowek is kept here so the data rows know which section they belong to.
                if (linia == "[ZAWARTOSC]") { zawartosc = true; continue; }
                // Any other bracketed line ends the section, so its rows are ignored until the
                // next header.
                if (linia.StartsWith("[")) { naglowek = ""; zawartosc = false; continue; }
                if (linia == "") { continue; }
                if (!zawartosc)
                {
                    // Only the first line after a marker becomes the header, and later lines
                    // before [ZAWARTOSC] are skipped.
                    if (naglowek == "") { naglowek = linia; }
                    continue;
                }

                try
                {
                    string[] pola = podziel(linia);
                    // The header is the raw line, so the quotes are part of the compared text and
                    // "TOWARY" must be its only field.
                    if (naglowek == "\"TOWARY\"")
                    {
                        //typ, symbol, kod u dostawcy, kod kreskowy, nazwa, opis
                        if (pola.Length > 5) { kartoteka[pola[1]] = pola; }
                    }
                    else if (podziel(naglowek).Length > 1)
                    {
                        //pozycja dokumentu: lp, typ, symbol, ..., jm [9], ilosc [10], cena netto [13], cena brutto [14], vat [15], wartosci [16..18], opis i nazwa uslugi jednorazowej [20],[21]
                        string typ = "";
                        // Any other type code, or a code whose flag is off, leaves typ empty and
                        // adds no row.
                        if (pola[1] == "1" && warunek_towar) { typ = "T"; }
                        else if (pola[1] == "4" && warunek_opakowanie) { typ = "O"; }
                        else if (pola[1] == "8" && warunek_komplet) { typ = "K"; }
                        else if (pola[1] == "2")
                        {
                            // A type 2 row is one-off only when it has more than 21 fields and
                            // field 20 or 21 is non-empty.
                            bool jednorazowa = pola.Length > 21 && (pola[20] != "" || pola[21] != "");
                            if (!jednorazowa && warunek_usluga) { typ = "U"; }
                            if (jednorazowa && warunek_usluga_jednorazowa)
                            {
                                // Values go as net value [16], gross value [18], VAT amount [17]
                                // and rate [15], and continue skips the generic add below.
                                towary.Rows.Add("U", "Usługa jednorazowa", pola[21], pola[20], liczba(pola[10], "0.###"), "szt.", liczba(pola[13], "0.00"), liczba(pola[14], "0.00"), liczba(pola[16], "0.00"), liczba(pola[18], "0.00"), liczba(pola[17], "0.00"), liczba(pola[15], "0.##"));
                                continue;
                            }
                        }
                        if (typ != "")
                        {
                            // The symbol fills both Symbol and Nazwa until the lookup after the
                            // loop replaces the name.
                            towary.Rows.Add(typ, pola[2], pola[2], "", liczba(pola[10], "0.###"), pola[9], liczba(pola[13], "0.00"), liczba(pola[14], "0.00"), liczba(pola[16], "0.00"), liczba(pola[18], "0.00"), liczba(pola[17], "0.00"), liczba(pola[15], "0.##"));
                        }
                    }
                }
                catch (Exception e)
                {
                    // Shows the raw line with the error, and that line is skipped.
                    MessageBox.Show(zawartosc_pliku[i] + "\n" + e.Message.ToString());
                }
            }

            // Runs after the whole file is read, so the lookup works whether the product section
            // comes before or after the items.
            foreach (DataRow r in towary.Rows)
            {
                string[] tw;
                // One-off rows carry fixed text as their symbol, so they are never looked up.
                if (r["Symbol"].ToString() != "Usługa jednorazowa" && kartoteka.TryGetValue(r["Symbol"].ToString(), out tw))
                {
                    // Lookup rows were stored only with more than 5 fields, so tw[5] always
                    // exists.
                    r["Nazwa"] = tw[4];
                    r["Opis"] = tw[5];
                }
            }

            return towary;
        }

        /// <summary>
        /// NumberStyles.Number with the invariant culture accepts a dot decimal and comma
        /// thousands, so "1,234.5" with "0.00" gives "1234.50"; unparsable text is returned
        /// unchanged.
        /// </summary>
        static string liczba(string tekst, string format)
        {
            decimal d;
            if (decimal.TryParse(tekst, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
            {
                return d.ToString(format, CultureInfo.InvariantCulture);
            }
            return tekst;
        }

        /// <summary>
        /// Splits on commas outside quotes, and inside quotes a doubled quote yields one literal
        /// quote, so "A ""B""",2 gives A "B" and 2; fields are not trimmed.
        /// </summary>
        static string[] podziel(string linia)
        {
            List<string> pola = new List<string>();
            StringBuilder pole = new StringBuilder();
            bool cudzyslow = false;
            for (int i = 0; i < linia.Length; i++)
            {
                char c = linia[i];
                if (c == '"')
                {
                    if (cudzyslow && i + 1 < linia.Length && linia[i + 1] == '"') { pole.Append('"'); i++; }
                    else { cudzyslow = !cudzyslow; }
                }
                else if (c == ',' && !cudzyslow)
                {
                    pola.Add(pole.ToString());
                    pole.Clear();
                }
                else
                {
                    pole.Append(c);
                }
            }
            // The last field is added after the loop, so an empty line yields one empty field.
            pola.Add(pole.ToString());
            return pola.ToArray();
        }
    }
}
