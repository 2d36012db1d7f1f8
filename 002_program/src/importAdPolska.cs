/*
 * Reads a CSV item list picked by the user and turns its data rows into a DataTable of item lines
 * with quantities, net and gross prices, values and VAT, all stored as invariant-culture text.
 * otworz must run first: it stores the chosen path and the file's lines in two fields that pozycje
 * then reads. If the dialog is cancelled or reading fails, the path stays empty and pozycje
 * returns null. pozycje finds columns by header text through kolumna, splits lines with podziel
 * and parses numbers with liczba. A data row that fails is reported in a message box and skipped,
 * and the remaining rows are still read.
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
    class importAdPolska
    {
        /// <summary>
        /// Empty means nothing is loaded, and pozycje checks this before it touches
        /// zawartosc_pliku.
        /// </summary>
        string adres_pliku = "";
        string[] zawartosc_pliku;

        public void otworz()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Pliki CSV|*.csv|Wszystkie pliki|*.*";
            dialog.Multiselect = false;
            // On cancel FileName is an empty string, which the check below treats as no file
            // chosen.
            dialog.ShowDialog();

            adres_pliku = dialog.FileName;

            try
            {
                if (adres_pliku != "")
                {
                    // Decoded as Windows-1250, so Polish letters read correctly only when the file
                    // was saved in that code page.
                    zawartosc_pliku = File.ReadAllLines(adres_pliku, Encoding.GetEncoding("Windows-1250"));
                }
            }
            catch (Exception e)
            {
                // Clearing the path makes pozycje return null, even if lines from an earlier file
                // are still held.
                adres_pliku = "";
                MessageBox.Show(e.Message.ToString());
            }
        }

        public DataTable pozycje()
        {
            // Null means nothing was loaded, while an empty table means the layout was not
            // recognised.
            if (adres_pliku == "" || zawartosc_pliku == null || zawartosc_pliku.Length == 0)
            {
                return null;
            }

            // Rows.Add below fills these columns by position, so their order must match its
            // argument order.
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

            //pierwszy wiersz pliku: naglowki kolumn (indeks; nazwa; ilosc; jm; cena netto; vat; ...)
            char separator = zawartosc_pliku[0].Contains(";") ? ';' : ',';
            // The separator is ';' whenever the header line contains one and ',' otherwise, and it
            // is then used for every data line.
            string[] naglowki = podziel(zawartosc_pliku[0], separator);
            // Header "Lp;Indeks;Nazwa towaru;Ilość;JM;Cena netto;VAT %" gives kSymbol 1, kNazwa 2,
            // kIlosc 3, kJm 4, kCenaNetto 5 and kVat 6, and kWartoscNetto -1 because no header
            // holds either value text.
            int kSymbol = kolumna(naglowki, "indeks", "symbol", "kod", "numer");
            int kNazwa = kolumna(naglowki, "nazwa", "opis");
            int kIlosc = kolumna(naglowki, "ilo");
            int kJm = kolumna(naglowki, "jm", "j.m", "jedn");
            // "cena netto" is tried before plain "cena", so a net price header wins over any other
            // header that only contains "cena".
            int kCenaNetto = kolumna(naglowki, "cena netto", "cena po rabacie", "cena");
            int kVat = kolumna(naglowki, "stawka", "vat %", "vat");
            int kWartoscNetto = kolumna(naglowki, "warto\u015b\u0107 netto", "wartosc netto");
            // Only these four columns are required, because JM, VAT rate and net value fall back
            // to defaults below.
            if (kSymbol < 0 || kNazwa < 0 || kIlosc < 0 || kCenaNetto < 0)
            {
                MessageBox.Show("Nieznany układ pliku AD Polska: brak kolumn indeks, nazwa, ilość lub cena.");
                return towary;
            }

            for (int i = 1; i < zawartosc_pliku.Length; i++)
            {
                try
                {
                    if (zawartosc_pliku[i].Trim() == "") { continue; }
                    string[] pdz = podziel(zawartosc_pliku[i], separator);

                    decimal ilosc = liczba(pdz[kIlosc]);
                    decimal cena_netto = liczba(pdz[kCenaNetto]);
                    // A cell "23%" becomes 23, and with no VAT column the rate is 23.
                    decimal stawka_vat = kVat < 0 ? 23 : liczba(pdz[kVat].Replace("%", ""));
                    // With no value column the net value is computed, for example 2 × 10.00 =
                    // 20.00, then gross is 20.00 × 123 / 100 = 24.60 and VAT is 4.60.
                    decimal wartosc_netto = kWartoscNetto < 0 ? ilosc * cena_netto : liczba(pdz[kWartoscNetto]);
                    decimal wartosc_brutto = wartosc_netto * (100 + stawka_vat) / 100;
                    string nazwa = pdz[kNazwa];
                    string opis = "";
                    // A name over 50 characters is kept whole in Opis and cut to its first 50
                    // characters in Nazwa.
                    if (nazwa.Length > 50)
                    {
                        opis = nazwa;
                        nazwa = nazwa.Substring(0, 50);
                    }

                    // JM becomes "szt." when there is no JM column or the cell is empty, and the
                    // gross unit price is derived from the net price and rate.
                    towary.Rows.Add("T", pdz[kSymbol], nazwa, opis, ilosc.ToString("0.###", CultureInfo.InvariantCulture), kJm < 0 || pdz[kJm] == "" ? "szt." : pdz[kJm],
                        cena_netto.ToString("F2", CultureInfo.InvariantCulture), (cena_netto * (100 + stawka_vat) / 100).ToString("F2", CultureInfo.InvariantCulture),
                        wartosc_netto.ToString("F2", CultureInfo.InvariantCulture), wartosc_brutto.ToString("F2", CultureInfo.InvariantCulture),
                        (wartosc_brutto - wartosc_netto).ToString("F2", CultureInfo.InvariantCulture), stawka_vat.ToString("0.##", CultureInfo.InvariantCulture));
                }
                catch (Exception e)
                {
                    // i is the index among the file's lines, where the header is 0.
                    MessageBox.Show("Błąd odczytu pozycji " + i + "\n" + e.Message.ToString());
                }
            }
            return towary;
        }

        /// <summary>
        /// Keywords are tried in the given order and, for each one, the headers from left to right,
        /// so the first hit wins and -1 means none matched; only the header is lowercased, so
        /// keywords must be lowercase.
        /// </summary>
        static int kolumna(string[] naglowki, params string[] nazwy)
        {
            foreach (string nazwa in nazwy)
            {
                for (int i = 0; i < naglowki.Length; i++)
                {
                    if (naglowki[i].ToLower().Contains(nazwa))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        static decimal liczba(string tekst)
        {
            // Spaces and non-breaking spaces are dropped and a comma becomes a dot, so "1 234,50"
            // parses as 1234.50; text that still fails throws and the row is skipped.
            return Convert.ToDecimal(tekst.Replace(" ", "").Replace("\u00A0", "").Replace(",", "."), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Each double quote toggles quoting and is itself dropped, a separator inside quotes stays
        /// in the field, and fields are trimmed, so "A;B";3 gives A;B and 3.
        /// </summary>
        static string[] podziel(string linia, char separator)
        {
            List<string> pola = new List<string>();
            StringBuilder pole = new StringBuilder();
            bool cudzyslow = false;
            foreach (char c in linia)
            {
                if (c == '"') { cudzyslow = !cudzyslow; }
                else if (c == separator && !cudzyslow) { pola.Add(pole.ToString().Trim()); pole.Clear(); }
                else { pole.Append(c); }
            }
            // The last field is added after the loop, so a trailing separator yields a final empty
            // field.
            pola.Add(pole.ToString().Trim());
            return pola.ToArray();
        }
    }
}
