/*
 * Imports line items from a text file whose sections are marked by "[NAGLOWEK]" and "[ZAWARTOSC]"
 * lines into a twelve-column DataTable. otworz must run first: it lets the user pick the file,
 * reads it as Windows-1250 and records the line index of every section marker, and pozycje relies
 * on those indices. pozycje keeps the header sections whose line after the marker carries one of
 * the listed quoted tags. It parses each item line of the matching content blocks by plain comma
 * splitting, then fills Nazwa and Opis from the section whose header line reads "TOWARY", split
 * with the quote-aware SplitCSV. A parse error on a single item line is shown and that line is
 * skipped; any other error leaves the table as filled so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Text.RegularExpressions;

namespace Program
{
    public class importGordon
    {
        /// <summary>
        /// Path from the dialog; empty when the dialog is cancelled, null until otworz runs.
        /// </summary>
        string adres_pliku;
        string[] zawartosc_pliku;

        /// <summary>
        /// Line indices of each "[NAGLOWEK]" and "[ZAWARTOSC]" marker in file order; pozycje pairs
        /// the n-th entry of one list with the n-th of the other, so each header is expected to be
        /// followed by its own content marker. Both are only appended to, so calling otworz again
        /// adds the new file's markers after the old ones.
        /// </summary>
        List<int> indeksy_naglowek;
        List<int> indeksy_zawartosc;

        /// <summary>
        /// Candidate header-marker lines found by pozycje (the line before each tagged line); only
        /// appended to, so it grows on each call of pozycje.
        /// </summary>
        List<int> indeksy_naglowski_dokumenty;

        

        public importGordon()
        {
            indeksy_naglowek = new List<int>();
            indeksy_zawartosc = new List<int>();

            indeksy_naglowski_dokumenty = new List<int>();
        }

        public void otworz()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Pliki EPP|*.epp|Wszystkie pliki|*.*";
            dialog.Multiselect = false;
            dialog.ShowDialog();

            adres_pliku = dialog.FileName;

            try
            {
                // A cancelled dialog yields an empty FileName, so nothing is read and pozycje
                // later returns null.
                if (adres_pliku != "")
                {
                    zawartosc_pliku = File.ReadAllLines(adres_pliku, System.Text.Encoding.GetEncoding("Windows-1250"));
                    
                    // A marker must be the whole line exactly; leading or trailing spaces hide it.
                    for (int i = 0; i < zawartosc_pliku.Length; i++)
                    {
                        if (zawartosc_pliku[i] == "[NAGLOWEK]")
                        {
                            indeksy_naglowek.Add(i);
                        }
                        else if (zawartosc_pliku[i] == "[ZAWARTOSC]")
                        {
                            indeksy_zawartosc.Add(i);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message.ToString());
            }
        }

        /// <summary>
        /// Each flag enables one item type: towar for code 1, usluga for code 2 with fields 20 and
        /// 21 empty, usluga_jednorazowa for code 2 with either filled, opakowanie for 4 and komplet
        /// for 8; other codes are dropped. Null is returned only for an empty path; if otworz was
        /// never called, the null path passes the check, the null line array throws and the empty
        /// catch returns a table with no rows.
        /// </summary>
        public DataTable pozycje(bool warunek_towar, bool warunek_usluga, bool warunek_opakowanie, bool warunek_komplet, bool warunek_usluga_jednorazowa)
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
                    // IsMatch finds a tag anywhere in the line, not only as a whole line.
                    Regex regEX_tagi_dokumentow = new Regex("\"FZ\"|\"FS\"|\"WZ\"|\"VWZ\"|\"ZD\"|\"ZK\"|\"PA\"");

                    for (int i = 0; i < zawartosc_pliku.Length; i++)
                    {
                        if (regEX_tagi_dokumentow.IsMatch(zawartosc_pliku[i]))
                        {
                            // Assumes the tag sits on the line right after "[NAGLOWEK]"; the loop
                            // below keeps only candidates that really are marker lines.
                            indeksy_naglowski_dokumenty.Add(i - 1); //indeks naglowka
                        }
                    }

                    List<int> znajdz_indeks_zawartosci_pasujacej = new List<int>();

                    // Turns marker line numbers into ordinals within indeksy_naglowek, and those
                    // ordinals also index indeksy_zawartosc.
                    for (int i = 0; i < indeksy_naglowski_dokumenty.Count; i++)
                    {
                        for (int j = 0; j < (indeksy_naglowek.Count); j++)
                        {
                            if (indeksy_naglowski_dokumenty[i] == indeksy_naglowek[j])
                                znajdz_indeks_zawartosci_pasujacej.Add(j);
                        }
                    }
                    
                    for (int j = 0; j < znajdz_indeks_zawartosci_pasujacej.Count; j++)
                    {
                        // Reads from the line after the paired "[ZAWARTOSC]" up to the next
                        // "[NAGLOWEK]"; if the matched header is the last one in the file there is
                        // no j+1 entry, the index throws and the outer catch ends parsing.
                        for (int i = indeksy_zawartosc[znajdz_indeks_zawartosci_pasujacej[j]] + 1; i < indeksy_naglowek[znajdz_indeks_zawartosci_pasujacej[j]+1]; i++)
                        {
                            try
                            {
                                if (zawartosc_pliku[i] != "")
                                {
                                    // Plain comma split: a comma inside a quoted value shifts
                                    // every later field index.
                                    string[] podzielona_linia = zawartosc_pliku[i].Split(',');

                                    // Dots become commas before Convert.ToDecimal, which uses the
                                    // current culture, so the value parses only where the comma is
                                    // the decimal separator.
                                    decimal cena_brutto = Convert.ToDecimal(podzielona_linia[13].Replace(".", ","));
                                    decimal rabat = Convert.ToDecimal(podzielona_linia[8].Remove(podzielona_linia[8].Length - 2, 2).Replace(".", ","));

                                    // Example: field 13 = 200.00 and field 8 = 10.0000, cut to
                                    // 10.00, give 200 * 90 / 100 = 180.00 in CenaNetto.
                                    decimal cena_netto =  cena_brutto * ((100 - rabat) / 100);

                                    // Goods rows keep fields 10, 15 and 16 whole, while the other
                                    // types cut one, five and two characters from them; Nazwa and
                                    // Opis hold placeholders until the name pass below.
                                    if (podzielona_linia[1] == "1" && warunek_towar == true)//towar
                                    {
                                        towary.Rows.Add("T", podzielona_linia[2].Replace("\"", ""), "NAZWA", "OPIS", podzielona_linia[10], podzielona_linia[9].Replace("\"", ""), cena_netto.ToString("F2"), podzielona_linia[14].Remove(podzielona_linia[14].Length - 2, 2), podzielona_linia[16], podzielona_linia[18].Remove(podzielona_linia[18].Length - 2, 2), podzielona_linia[17].Remove(podzielona_linia[17].Length - 2, 2), podzielona_linia[15]);
                                    }
                                    else if (podzielona_linia[1] == "2" && warunek_usluga == true)//usluga
                                    {
                                        // With fields 20 and 21 both empty this is an ordinary
                                        // service row; otherwise the row takes its name from field
                                        // 21, its description from field 20 and a fixed symbol and
                                        // unit.
                                        if (podzielona_linia[20] == "" && podzielona_linia[21] == "")
                                        {
                                            towary.Rows.Add("U", podzielona_linia[2].Replace("\"", ""), "NAZWA", "OPIS", podzielona_linia[10].Remove(podzielona_linia[10].Length - 1, 1), podzielona_linia[9].Replace("\"", ""), cena_netto.ToString("F2"), podzielona_linia[14].Remove(podzielona_linia[14].Length - 2, 2), podzielona_linia[16].Remove(podzielona_linia[16].Length - 2, 2), podzielona_linia[18].Remove(podzielona_linia[18].Length - 2, 2), podzielona_linia[17].Remove(podzielona_linia[17].Length - 2, 2), podzielona_linia[15].Remove(podzielona_linia[15].Length - 5, 5));
                                        }
                                        else
                                        {
                                            if (warunek_usluga_jednorazowa == true)
                                            {
                                                towary.Rows.Add("U", "Usługa jednorazowa", podzielona_linia[21].Replace("\"", ""), podzielona_linia[20].Replace("\"", ""), podzielona_linia[10].Remove(podzielona_linia[10].Length - 1, 1), "szt.", cena_netto.ToString("F2"), podzielona_linia[14].Remove(podzielona_linia[14].Length - 2, 2), podzielona_linia[16].Remove(podzielona_linia[16].Length - 2, 2), podzielona_linia[18].Remove(podzielona_linia[18].Length - 2, 2), podzielona_linia[17].Remove(podzielona_linia[17].Length - 2, 2), podzielona_linia[15].Remove(podzielona_linia[15].Length - 5, 5));
                                            }
                                        }
                                    }
                                    else if (podzielona_linia[1] == "4" && warunek_opakowanie == true)//opakowanie
                                    {
                                        towary.Rows.Add("O", podzielona_linia[2].Replace("\"", ""), "NAZWA", "OPIS", podzielona_linia[10].Remove(podzielona_linia[10].Length - 1, 1), podzielona_linia[9].Replace("\"", ""), cena_netto.ToString("F2"), podzielona_linia[14].Remove(podzielona_linia[14].Length - 2, 2), podzielona_linia[16].Remove(podzielona_linia[16].Length - 2, 2), podzielona_linia[18].Remove(podzielona_linia[18].Length - 2, 2), podzielona_linia[17].Remove(podzielona_linia[17].Length - 2, 2), podzielona_linia[15].Remove(podzielona_linia[15].Length - 5, 5));
                                    }
                                    else if (podzielona_linia[1] == "8" && warunek_komplet == true)//komplet
                                    {
                                        towary.Rows.Add("K", podzielona_linia[2].Replace("\"", ""), "NAZWA", "OPIS", podzielona_linia[10].Remove(podzielona_linia[10].Length - 1, 1), podzielona_linia[9].Replace("\"", ""), cena_netto.ToString("F2"), podzielona_linia[14].Remove(podzielona_linia[14].Length - 2, 2), podzielona_linia[16].Remove(podzielona_linia[16].Length - 2, 2), podzielona_linia[18].Remove(podzielona_linia[18].Length - 2, 2), podzielona_linia[17].Remove(podzielona_linia[17].Length - 2, 2), podzielona_linia[15].Remove(podzielona_linia[15].Length - 5, 5));
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                // Shows the raw line with the error and continues with the next
                                // line, so one bad line does not stop the import.
                                MessageBox.Show(zawartosc_pliku[i] + "\n" + e.Message.ToString());
                            }
                        }
                    }

                    #region naglowek

                    // Stays 0 when no header is followed by "TOWARY", so the first section is
                    // used; with several matches the last one wins.
                    int indeks_dokumentu = 0;
                    for (int i = 0; i < indeksy_naglowek.Count; i++)
                    {
                        if (zawartosc_pliku[indeksy_naglowek[i] + 1].ToString() == "\"TOWARY\"")
                        {
                            indeks_dokumentu = i;
                        }
                    }

                    // Stops two lines before the end of the file, so the last two lines are never
                    // read; the range is not bounded by the next marker, so every later non-empty
                    // line is split too.
                    for (int i = indeksy_zawartosc[indeks_dokumentu] + 1; i < zawartosc_pliku.Length - 2; i++)
                    {
                        if (zawartosc_pliku[i] != "")
                        {
                            string[] podzielona_linia = SplitCSV(zawartosc_pliku[i]);

                            for (int j = 0; j < towary.Rows.Count; j++)
                            {
                                // Linear search over all rows; every row with the same symbol is
                                // updated, so duplicate symbols all get the same name and
                                // description.
                                if (towary.Rows[j]["Symbol"].ToString() == podzielona_linia[1].Replace("\"", ""))
                                {
                                    towary.Rows[j]["Nazwa"] = podzielona_linia[4].Replace("\"", "");
                                    towary.Rows[j]["Opis"] = podzielona_linia[5].Replace("\"", "");
                                }
                            }
                        }
                    }
                    #endregion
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
        /// Splits one comma-separated line while keeping commas inside quoted values: 1,"A, B",x
        /// gives 1, "A, B" with its quotes kept, and x. Each match starts at the line start or at a
        /// comma, which TrimStart removes; callers strip the quotes themselves.
        /// </summary>
        public static string[] SplitCSV(string input)
        {
            Regex csvSplit = new Regex("(?:^|,)(\"(?:[^\"]+|\"\")*\"|[^,]*)", RegexOptions.Compiled);
            List<string> list = new List<string>();
            string curr = null;
            foreach (Match match in csvSplit.Matches(input))
            {
                curr = match.Value;
                if (0 == curr.Length)
                {
                    list.Add("");
                }

                list.Add(curr.TrimStart(','));
            }

            return list.ToArray();
        }
    }
}
