/*
 * Loads a tab-separated text file that the user picks: otworz shows the dialog and reads every
 * line. nr_dokumentu then takes the document number from the first line, and pozycje turns each
 * later line into a row of seven text columns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data;

namespace Program
{
    class importHart
    {
        string adres_pliku;
        string[] zawartosc_pliku;

        public importHart() { }

        public void otworz()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Pliki TXT|*.txt|Wszystkie pliki|*.*";
            dialog.Multiselect = false;
            dialog.ShowDialog();

            adres_pliku = dialog.FileName;

            try
            {
                if (adres_pliku != "")
                {
                    zawartosc_pliku = File.ReadAllLines(adres_pliku);
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message.ToString());
            }
        }

        public string nr_dokumentu()
        {
            if (adres_pliku != "")
            {
                // Drops the last ten characters and the "Dokument: " and " z dnia: " labels, so
                // "Dokument: X z dnia: " followed by ten characters yields X.
                return zawartosc_pliku[0].Remove(zawartosc_pliku[0].Length - 10, 10).Replace("Dokument: ", "").Replace(" z dnia: ", "");
            }
            return null;
        }

        public DataTable pozycje()
        {
            DataTable tabela = new DataTable();
            if (adres_pliku != "")
            {
                tabela.Columns.Add("indeks");
                tabela.Columns.Add("nazwa");
                tabela.Columns.Add("symbol");
                tabela.Columns.Add("ilosc");
                tabela.Columns.Add("vat");
                tabela.Columns.Add("netto");
                tabela.Columns.Add("brutto");

                for (int i = 1; i < zawartosc_pliku.Length; i++)
                {
                    try
                    {
                        string[] x = zawartosc_pliku[i].Split('\t');
                        // Spaces are removed from fields 3 to 6, so 1 234,50 becomes 1234,50; a
                        // line with fewer than seven fields is reported and skipped.
                        tabela.Rows.Add(x[0].Trim(), x[1].Trim(), x[2].Trim(), x[3].Replace(" ", "").Trim(), x[4].Replace(" ", "").Trim(), x[5].Replace(" ", "").Trim(), x[6].Replace(" ", "").Trim());
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show("Błąd odczytu pozycji\n" + e.Message.ToString());
                    }
                }
            }
            // If no file was chosen, the table has no columns and no rows.
            return tabela;
        }
    }
}
