/*
 * Drives the program's goods windows on the fixture's window thread and checks the results both in
 * the forms and in the zenvodor_wyp__towary table. Each test builds its symbols and names from the
 * per-run marker, so rows left by earlier runs do not match its queries. Messages raised during a
 * window session come back as the list that NaWatkuOkien returns. Handlers passed to it react to
 * windows the code under test opens, such as the goods card or the production window. Settings a
 * test changes are set back afterwards, so later tests in the shared collection see the earlier
 * values.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Enterprise.Tests
{
    // Towary: lista, karta towaru, produkcja pozycji zlecenia i wczytywanie plików dostawców do faktury zakupu.
    [Collection("Program")]
    public class TowaryTests
    {
        /// <summary>
        /// Eight digits of the time of day down to hundredths of a second, e.g. 14:03:27.45 gives
        /// "14032745". It is fixed once, when the class is first used.
        /// </summary>
        static readonly string Znacznik = DateTime.Now.ToString("HHmmssff");

        /// <summary>
        /// Opens and fills a goods card without saving it. Callers press button1 themselves, so
        /// they can also check what the save refuses.
        /// </summary>
        static Program.TowarAdd KartaTowaru(string symbol, string nazwa, decimal netto)
        {
            var karta = ProgramFixture.Pokaz(new Program.TowarAdd());
            karta.symbol.Text = symbol;
            karta.nazwa.Text = nazwa;
            ProgramFixture.Pole<NumericUpDown>(karta, "nrCenaNetto").Value = netto;
            return karta;
        }

        [Fact]
        public void TowarDodanyNaKarcieJestNaLiscieTowarow()
        {
            string symbol = "TW" + Znacznik;
            // brak programu magazynowego do synchronizacji: towary dodaje się tutaj
            ProgramFixture.Ustaw("optimaPodmiot", "");
            ProgramFixture.Ustaw("enovaPodmiot", "");
            ProgramFixture.Ustaw("wfmagPodmiot", -1);
            // Sentinels: -1 and null stay if the session never reaches the list reading, and the
            // asserts at the end then fail.
            int wierszy = -1;
            string brutto = null;
            // limit wierszy listy od 1000, przy kropce jako separatorze tysięcy
            ProgramFixture.Ustaw("MaxWierszyTowary", 1000);
            // Cloned so the shared Polish culture is left unchanged; only this copy gets "." as
            // its group separator.
            var kultura = (System.Globalization.CultureInfo)ProgramFixture.Polska.Clone();
            kultura.NumberFormat.NumberGroupSeparator = ".";
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = kultura;
                var towary = ProgramFixture.Pokaz(new Program.Towary { tryb = "towary" });
                // The add button opens the goods card, and the Obsluz handler below fills it and
                // presses its save button.
                ProgramFixture.Klik(towary, "tBtDodajT");
                var lista = ProgramFixture.Pole<DataGridView>(towary, "dgvKH");
                // Read before filtering. The null-conditional leaves brutto null when no row
                // carries the symbol.
                brutto = ProgramFixture.Wiersz(lista, "Symbol", symbol)?.Cells["Brutto"].FormattedValue.ToString();
                ProgramFixture.Pole<TextBox>(towary, "symbol").Text = symbol;
                // Reruns the list query with the symbol typed into the filter box, so the row
                // count below covers only this test's goods.
                ProgramFixture.Wywolaj(towary, "tabela", "");
                wierszy = lista.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow);
                towary.Close();
            }, ProgramFixture.Obsluz<Program.TowarAdd>(karta =>
            {
                karta.symbol.Text = symbol;
                karta.nazwa.Text = "Rękawice robocze";
                ProgramFixture.Pole<NumericUpDown>(karta, "nrCenaNetto").Value = 12.50m;
                ProgramFixture.Klik(karta, "button1");
            }));
            // Puts the row limit back for the other tests in the collection.
            ProgramFixture.Ustaw("MaxWierszyTowary", 0);
            Assert.Empty(komunikaty);
            DataTable dt = ProgramFixture.Zapytanie("select tw_nazwa, tw_cenaNetto, tw_cenaBrutto, tw_rodzaj from zenvodor_wyp__towary where tw_symbol='" + symbol + "'");
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal(12.50m, Convert.ToDecimal(dt.Rows[0]["tw_cenaNetto"]));
            // The gross price is never typed on the card, so it comes from the save: 12.50 × 1.23
            // = 15.375, rounded to cents gives 15.38.
            Assert.Equal(15.38m, Convert.ToDecimal(dt.Rows[0]["tw_cenaBrutto"]));
            Assert.Equal(1, wierszy);
            // With "." as the group separator the grid still shows a decimal comma, hence "15,38"
            // and not "15.38".
            Assert.Equal("15,38", brutto);
        }

        [Fact]
        public void TowarBezSymboluNieJestZapisany()
        {
            string nazwa = "Bez symbolu " + Znacznik;
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                // Empty symbol with a non-empty name; the save must refuse before anything is
                // written.
                var karta = KartaTowaru("", nazwa, 5);
                ProgramFixture.Klik(karta, "button1");
                karta.Close();
            });
            Assert.Contains("Wypełnij poprawnie pola: Symbol i Nazwa", komunikaty);
            // Checked by name, because there is no symbol to query by.
            Assert.Equal(0, ProgramFixture.Zapytanie("select tw_id from zenvodor_wyp__towary where tw_nazwa='" + nazwa + "'").Rows.Count);
        }

        [Fact]
        public void DrugiTowarOTymSamymSymboluJestOdrzucony()
        {
            string symbol = "DUP" + Znacznik;
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                // The first card is saved and left open; only the second card is closed.
                ProgramFixture.Klik(KartaTowaru(symbol, "Pierwszy", 1), "button1");
                var druga = KartaTowaru(symbol, "Drugi", 2);
                ProgramFixture.Klik(druga, "button1");
                druga.Close();
            });
            Assert.Contains("Istnieje towar z takim symbolem", komunikaty);
            DataTable dt = ProgramFixture.Zapytanie("select tw_nazwa from zenvodor_wyp__towary where tw_symbol='" + symbol + "'");
            Assert.Equal(1, dt.Rows.Count);
            // The stored row keeps the first name, so the rejected save did not overwrite it.
            Assert.Equal("Pierwszy", dt.Rows[0]["tw_nazwa"]);
        }

        // Faktura zakupu wczytuje plik dostawcy (Hart, Inter Parts, Gordon, AD Polska, EPP): opcja tylko wersji PRO.
        [Fact]
        public void ImportWWersjiStandardJestNiedostepny()
        {
            bool dialog = false;
            string wybrane = null;
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                // The document type and captions are set before Pokaz shows the form.
                var fv = new Program.fv { dok_typ = "1010", Text = "Faktura zakupu" };
                fv.lbDokument.Text = "Faktura zakupu";
                ProgramFixture.Pokaz(fv);
                var wczytaj = ProgramFixture.Pole<ComboBox>(fv, "cbWczytajDane");
                wczytaj.SelectedItem = "Hart - plik txt";
                // Lets the selection handler run before the combo text is read.
                Application.DoEvents();
                wybrane = wczytaj.Text;
                fv.Close();
            }, f => dialog |= f.GetType().FullName.Contains("CommonDialog"));
            Assert.Contains("Opcja dostępna tylko w wersji PRO.", komunikaty);
            Assert.False(dialog);
            // After the refusal the combo shows this text again instead of the chosen file type.
            Assert.Equal("Wczytaj z pliku wymiany", wybrane);
        }

        // Produkcja: pozycja zlecenia w programie Produkcja otwiera po dwukliku swoje okno składników.
        [Fact]
        public void PozycjaZleceniaProdukcjiOtwieraSkladniki()
        {
            string symbol = "PR" + Znacznik;
            string otwarty = null;
            int skladnikow = -1;
            // Saved first, so the finally below can put back whatever value was there before.
            object wybrany = ProgramFixture.Ustawienie("programWybrany");
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                ProgramFixture.Ustaw("programWybrany", "Produkcja");
                try
                {
                    var zlecenie = ProgramFixture.Pokaz(new Program.Zlecenie());
                    var towary = ProgramFixture.Pole<DataTable>(zlecenie, "towary");
                    var materialy = ProgramFixture.Pole<DataTable>(zlecenie, "materialy");
                    DataRow r = towary.NewRow();
                    // One product row. Its id "P1"+marker is what one of the material rows below
                    // refers to.
                    r["Lp"] = 1; r["id"] = "P1" + Znacznik; r["tw_id"] = 1; r["R"] = "T"; r["Symbol"] = symbol; r["Nazwa"] = "Regał"; r["Ilość"] = 2;
                    r["Status"] = ""; r["zlp_materialMag"] = "";
                    towary.Rows.Add(r);
                    // Two materials: one tied to the product row, one tied to an id with no row.
                    // The count then shows whether only the double-clicked row's materials are
                    // listed.
                    foreach (string dla in new[] { "P1" + Znacznik, "P2" + Znacznik })
                    {
                        DataRow m = materialy.NewRow();
                        m["Lp"] = 1; m["id"] = "M" + dla; m["tw_id"] = 2; m["R"] = "T"; m["Symbol"] = "DESKA"; m["Nazwa"] = "Deska"; m["Ilość"] = 4;
                        m["Koszt szt."] = 1; m["Wartość Netto"] = 4; m["Wartość Brutto"] = 5; m["MaterialDlaZlpId"] = dla;
                        materialy.Rows.Add(m);
                    }
                    // Lets the grid pick up the added rows before the double-click.
                    Application.DoEvents();
                    // Calls the handler directly with column 0 and row 0, the product row added
                    // above.
                    ProgramFixture.Wywolaj(zlecenie, "dgvTowary_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
                    zlecenie.Close();
                }
                finally { ProgramFixture.Ustaw("programWybrany", wybrany); }
            }, f =>
            {
                var okno = f as Program.towarProdukcja;
                if (okno == null) return false;
                otwarty = okno.textTwSymbol.Text;
                skladnikow = okno.dgvMaterialy.Rows.Cast<DataGridViewRow>().Count(w => !w.IsNewRow);
                // Presses save once both values have been read.
                ProgramFixture.Klik(okno, "btZapisz");
                return true;
            });
            Assert.Equal(symbol, otwarty);
            // 1, not 2: the material tied to the P2 id must not appear.
            Assert.Equal(1, skladnikow);
        }
    }
}
