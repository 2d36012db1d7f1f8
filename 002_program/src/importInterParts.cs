/*
 * Imports rows from a semicolon-separated file, read with the system default encoding, into the
 * twelve-column item table. otworz stores the chosen path. pozycje skips the first line and blank
 * lines, splits each line with podziel and computes the net value and VAT amount from the gross
 * value and the rate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace Program
{
    class importInterParts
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
            // An empty path after a cancelled dialog gives null.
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
                    zawartosc_pliku = File.ReadAllLines(adres_pliku, System.Text.Encoding.Default);

                    // No per-row catch: the first failing row ends the loop, its error is shown
                    // and the rows added so far are returned.
                    for (int i = 1; i < zawartosc_pliku.Length; i++)
                    {
                        if (zawartosc_pliku[i].Trim() == "")
                        {
                            continue;
                        }
                        string[] pdz = podziel(zawartosc_pliku[i], ';', '"');
                        // Cuts the first and last character of field 1, then collapses runs of up
                        // to four spaces; a name over 50 characters is truncated and the full text
                        // is not kept.
                        string nazwa = pdz[1].Remove(pdz[1].Length - 1, 1).Remove(0, 1).Replace("  ", " ").Replace("  ", " ");
                        if (nazwa.Length > 50)
                        {
                            nazwa = nazwa.Substring(0, 50);
                        }

                        double rabat = Convert.ToDouble(pdz[2].ToString());
                        double cena_netto = Convert.ToDouble(pdz[4].ToString());
                        double cena_brutto = Convert.ToDouble(pdz[5].ToString());
                        double wartosc_brutto = Convert.ToDouble(pdz[7].ToString());
                        double stawka_vat = Convert.ToDouble(pdz[6].ToString());

                        // Net value is gross divided by 1 + rate / 100 and VAT is the difference:
                        // gross 123 at rate 23 gives 100.00 and 23.00.
                        towary.Rows.Add("T", pdz[0].Replace("\"", ""), nazwa, "", rabat.ToString(), pdz[3].ToString(), cena_netto.ToString("F2"), cena_brutto.ToString("F2"), (wartosc_brutto / (1 + ((stawka_vat / 100)))).ToString("F2"), wartosc_brutto.ToString("F2"), (wartosc_brutto - (wartosc_brutto / (1 + ((stawka_vat / 100))))).ToString("F2"), stawka_vat.ToString("F0"));
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                return towary;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Separators inside quotes stay in the field, quote characters are kept and each field is
        /// trimmed.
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
