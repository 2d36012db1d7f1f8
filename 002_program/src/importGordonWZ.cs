/*
 * Imports line items from a semicolon-separated file that the user picks into a DataTable of goods
 * rows. otworz only stores the chosen path, so pozycje must be called after it. pozycje skips the
 * first line, splits each other line with podziel and builds a row with computed totals and a VAT
 * rate. A line that fails to parse is reported by its number and skipped, and pozycje returns null
 * when no file was chosen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.IO;

namespace Program
{
    class importGordonWZ
    {
        string adres_pliku;
        string[] zawartosc_pliku;

        public void otworz()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Pliki CSV|*.csv|Wszystkie pliki|*.*";
            dialog.Multiselect = false;
            dialog.ShowDialog();

            adres_pliku = dialog.FileName;
        }

        public DataTable pozycje()
        {
            if (adres_pliku != "")
            {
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

                try
                {
                    // If reading the file fails, the empty catch below swallows it and the caller
                    // gets the columns with no rows.
                    zawartosc_pliku = File.ReadAllLines(adres_pliku, System.Text.Encoding.UTF8);

                    // Starts at 1 to skip the header line; the message below shows i + 1 so the
                    // line numbers match the file.
                    for (int i = 1; i < zawartosc_pliku.Length; i++)
                    {
                        try
                        {
                        string[] pdz = podziel(zawartosc_pliku[i], ';', '"');
                        // Drops the last character of field 4 and collapses double spaces in two
                        // passes; a name over 50 characters goes whole into Opis and is cut to 50
                        // in Nazwa.
                        string nazwa = pdz[4].Remove(pdz[4].Length - 1, 1).Replace("  ", " ").Replace("  ", " ");
                        string opis = "";
                        if (nazwa.Length > 50)
                        {
                            opis = nazwa;
                            nazwa = nazwa.Substring(0, 50);
                        }

                        // Field 7 is used as the quantity, field 5 as the net unit price and field
                        // 6 as the gross unit price; parsing uses the current culture.
                        double wartosc_brutto = Convert.ToDouble(pdz[7].ToString());
                        double wartosc_netto = Convert.ToDouble(pdz[5].ToString());
                        double cena_brutto = Convert.ToDouble(pdz[6].ToString());
                        // Gross over net as a percentage minus 100, e.g. 12.30 / 10.00 * 100 - 100
                        // = 23.
                        double stawka_vat = ((cena_brutto / wartosc_netto) * 100) - 100;

                        // With quantity 2, net 10.00 and gross 12.30 this gives 20.00 net, 24.60
                        // gross and 4.60 VAT; podziel keeps quote characters, so they are removed
                        // from the symbol here.
                        towary.Rows.Add("T", pdz[3].Replace("\"", ""), nazwa, opis, wartosc_brutto.ToString(), "szt.", wartosc_netto.ToString("F2"), cena_brutto.ToString("F2"), (wartosc_netto * wartosc_brutto).ToString("F2"), (cena_brutto * wartosc_brutto).ToString("F2"), ((cena_brutto * wartosc_brutto) - (wartosc_netto * wartosc_brutto)).ToString("F2"), stawka_vat.ToString("F0"));
                        }
                        catch
                        {
                            // Blank lines, such as a trailing empty one, are skipped without a
                            // message.
                            if (zawartosc_pliku[i].Trim() != "")
                                MessageBox.Show("Nie można zaimportować wiersza " + (i + 1) + ".");
                        }
                    }
                }
                catch 
                {
                    
                }

                return towary;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Splits on separator except between quotechar pairs, keeping the quotes and trimming each
        /// field; the last field is always added, so a;"b;c";d gives a, "b;c" and d.
        /// </summary>
        public string[] podziel(string input, char separator, char quotechar)
        {
            List<string> rows = new List<string>();
            StringBuilder curValue = new StringBuilder();
            bool inQuotes = false;

            foreach (char c in input)
            {
                if (c.Equals(separator) && !inQuotes)
                {
                    rows.Add(curValue.ToString().Trim());
                    curValue.Clear();
                }
                else if (c.Equals(separator) && inQuotes)
                {
                    curValue.Append(c);
                }
                else if (c.Equals(quotechar))
                {
                    inQuotes = !inQuotes;
                    curValue.Append(c);
                }
                else
                {
                    curValue.Append(c);
                }
            }

            rows.Add(curValue.ToString().Trim());

            return rows.ToArray();
        }
    }
}
