/*
 * End-to-end tests for service orders. Each test inserts its own rows straight into the database
 * through ProgramFixture, drives the program's windows on the fixture's window thread, and answers
 * each window that opens through a callback; it then checks the saved rows or the collected
 * messages. NoweZlecenie opens a bare Zlecenie window and presses save, while Start runs Form1
 * through the login window. Every helper draws ids from the shared static licznik, so the clients,
 * orders, goods and workers a test creates get fresh ids, and symbols built from those ids do not
 * clash within a run. Przygotuj has to run inside each window-thread delegate, because the culture
 * it sets belongs to the current thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Enterprise.Tests
{
    // Zlecenia serwisowe: okno zlecenia (Zlecenie) tak, jak otwiera je zakładka SerwisGT, jego poprawa z listy i małe
    // okna zlecenia (zmiana statusu, czas pracy).
    [Collection("Program")]
    public class ZlecenieTests
    {
        /// <summary>
        /// Seed for every id the tests insert. For example, a TickCount of 1234567 gives 34567 * 10
        /// = 345670, and the first ++licznik then yields 345671.
        /// </summary>
        static int licznik = Environment.TickCount % 100000 * 10;

        /// <summary>
        /// Inserts an unblocked client whose id comes from licznik and returns its symbol, which is
        /// "KL" followed by the id. Later tests look the client up by that symbol.
        /// </summary>
        static string Klient()
        {
            int id = ++licznik;
            string symbol = "KL" + id;
            ProgramFixture.Zapytanie("insert into zenvodor_wyp__kontrahenci (kh_id, kh_symbol, kh_nazwa, kh_nazwapelna, kh_miasto, kh_Ulica, kh_telefon, kh_email, kh_nip, kh_zablokowany) values ("
                + id + ", '" + symbol + "', 'Klient " + id + "', 'Klient " + id + " sp. z o.o.', 'Kraków', 'Długa 1', '600100" + id % 1000 + "', 'k" + id + "@example.com', '', 0)");
            return symbol;
        }

        // program jest zrobiony dla polskiego Windows: daty "yyyy-MM-dd", przecinek dziesiętny (pl-PL Mono pisze daty dd.MM.yyyy)
        static void Przygotuj()
        {
            // Dates use dashes, and the decimal comma stays from pl-PL. The "Razem godzin: 2,50"
            // assertion at the end of the file depends on that comma.
            var pl = (System.Globalization.CultureInfo)new System.Globalization.CultureInfo("pl-PL").Clone();
            pl.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
            pl.DateTimeFormat.DateSeparator = "-";
            System.Threading.Thread.CurrentThread.CurrentCulture = pl;
            // The program setting values are written before each window is created, so the window
            // reads them as it loads.
            ProgramFixture.Ustaw("programWybrany", "SerwisGT");
            ProgramFixture.Ustaw("programWybranyPrzeznaczenie", "Samochody");
            ProgramFixture.Ustaw("ProgramSymbolZlec", "");
        }

        // nowe zlecenie tak, jak otwiera je "Nowe zlecenie" okna Form1: klient wybrany, `wypelnij` wypełnia resztę, "Zapisz"
        static string NoweZlecenie(string symbol, Action<Program.Zlecenie> wypelnij, List<string> komunikaty = null, Func<Form, bool> okna = null)
        {
            string zlId = null;
            // The window handler lets the client picker choose the row whose Symbol matches, when
            // a symbol is given. Because && binds tighter than ||, the extra handler okna is tried
            // only for windows the picker branch does not take.
            var k = ProgramFixture.NaWatkuOkien(() =>
            {
                Przygotuj();
                var z = new Program.Zlecenie();
                z.Show();
                Application.DoEvents();
                // Without a symbol the client button is never pressed, so the order is saved with
                // no client. ZlecenieBezKlientaNieJestZapisane relies on that.
                if (symbol != null) ProgramFixture.Klik(z, "btOdbiorca");
                wypelnij?.Invoke(z);
                ProgramFixture.Klik(z, "btZapisz");
                // zl_id is read only when saving ended with DialogResult.OK. Otherwise the method
                // returns null, which is how the tests detect a rejected save.
                zlId = z.DialogResult == DialogResult.OK ? z.zl_id : null;
                z.Dispose();
            }, f => symbol != null && ProgramFixture.Wybierz<Program.kontrahenci>("Symbol", symbol)(f) || okna != null && okna(f));
            // Messages shown during the run are copied to the caller only when a list was passed
            // in.
            komunikaty?.AddRange(k);
            return zlId;
        }

        // zlecenie modułu `program` (SerwisGT, Optyk, Produkcja) otwarte dziś, tak, jak zapisuje je okno zlecenia
        static string Zlecenie(string symbol, string program, string zgloszenie)
        {
            // The order row is written directly with status 1, kind 1, today as both opening and
            // closing date, and fixed totals of 100 net and 123 gross. The insert selects from the
            // client table, so a symbol with no matching client inserts nothing.
            int id = ++licznik;
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_SerZlecenia (zl_id, zl_nr, zl_nrpelny, zl_nrroz, zl_khid, zl_kontrahentSymbol, zl_status, zl_rodzaj, zl_dataOtwarcia, zl_dataZamkniecia, zl_doknrpelny, zl_zgloszenieklienta, zl_telefon, zl_przeznaczenie, zl_program, zl_wartoscUslugiN, zl_wartoscUslugiB, zl_wartoscTowaryN, zl_wartoscTowaryB, zl_wartoscNetto, zl_wartoscBrutto, zl_wartoscKosztN) select "
                + id + ", 1, 'ZL " + id + "', '', kh_id, kh_symbol, 1, 1, '" + DateTime.Today.ToString("yyyy-MM-dd") + "', '" + DateTime.Today.ToString("yyyy-MM-dd") + "', '', '" + zgloszenie + "', '600100200', 'Samochody', '" + program + "', 100, 123, 0, 0, 100, 123, 0 from zenvodor_wyp__kontrahenci where kh_symbol='" + symbol + "'");
            return id.ToString();
        }

        // program uruchomiony i zalogowany (Administrator) z `program` jako ostatnio używanym modułem; `praca` na jego oknie głównym
        static List<string> Start(string program, Action<Program.Form1> praca, Func<Form, bool> okna)
        {
            // The login window is answered by clicking btZaloguj. Every other window goes to okna.
            var zaloguj = ProgramFixture.Obsluz<Program.logowanie>(okno => ProgramFixture.Klik(okno, "btZaloguj"));
            return ProgramFixture.NaWatkuOkien(() =>
            {
                Przygotuj();
                ProgramFixture.Ustaw("programWybrany", program);
                ProgramFixture.Ustaw("lic_zgoda", true);
                // The work on the main window runs, then the form is closed, all inside the same
                // delegate. The returned list is the messages collected while it ran.
                var form = ProgramFixture.Pokaz(new Program.Form1());
                praca(form);
                form.Close();
            }, f => zaloguj(f) || okna(f));
        }

        // Optyk jako ostatnio używany moduł: następny start pokazuje zlecenia optyka, a "Drukuj zlecenie" drukuje jedno dla
        // klienta ze standardowego wzorca; lista zleceń ma miejsce na ekranie i pokazuje wiersze, też na zakładce Produkcja
        [Fact]
        public void StartNaZakladceOptykListujeZleceniaIDrukujeDlaKlienta()
        {
            // Two orders for the same client, one Optyk and one Produkcja, so each tab has a row
            // of its own to show.
            string symbol = Klient();
            string zlId = Zlecenie(symbol, "Optyk", "Okulary do czytania " + symbol);
            string produkcja = Zlecenie(symbol, "Produkcja", "Regał " + symbol);
            // The output file has a fixed name in the temp folder. It is deleted first so that the
            // read at the end sees only this run's output; File.Delete does not throw when the
            // file is absent.
            string plik = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Zlecenie optyk - klient.html");
            System.IO.File.Delete(plik);
            bool naLiscie = false, wydrukowane = false;
            var wysokosci = new List<int>(); // wysokość listy, gdy pokazuje wiersze
            var komunikaty = Start("Optyk", form =>
            {
                var dgv = ProgramFixture.Pole<DataGridView>(form, "dgvOptyk");
                DataGridViewRow w = ProgramFixture.Wiersz(dgv, "zl_id", zlId);
                naLiscie = w != null;
                // A height is recorded only while rows are actually displayed, and 0 otherwise.
                // That lets the assertion below count the cases where the list was both visible
                // and tall.
                wysokosci.Add(dgv.DisplayedRowCount(false) > 0 ? dgv.Height : 0);
                // Selecting a cell of the order's row makes ribbonButton78 act on that order. If
                // the row were missing, w would be null and this line would throw.
                dgv.CurrentCell = w.Cells["Numer"];
                ProgramFixture.Klik(form, "ribbonButton78");
                var ribbon = ProgramFixture.Pole<Ribbon>(form, "ribbon1");
                // First throws if no ribbon tab has the text "Produkcja".
                ribbon.ActiveTab = ribbon.Tabs.Cast<RibbonTab>().First(t => t.Text == "Produkcja");
                Application.DoEvents();
                // The second measurement requires the Produkcja order to be on the list in
                // addition to the list's height.
                wysokosci.Add(ProgramFixture.Wiersz(dgv, "zl_id", produkcja) != null && dgv.DisplayedRowCount(false) > 0 ? dgv.Height : 0);
            }, f =>
            {
                // okno wydruku (modalne) zamknięte, gdy jego Load zapisał dokument
                if (!(f is Program.Drukuj d)) return false;
                // Close is queued with BeginInvoke so the modal window's Load can finish first.
                // The flag makes sure it is queued only once, for the first window whose document
                // is non-empty. Returning true marks every Drukuj window as handled.
                if (!wydrukowane && DrukujTests.Dokument(d) != "") { wydrukowane = true; d.BeginInvoke(new Action(d.Close)); }
                return true;
            });
            Assert.DoesNotContain(komunikaty, k => k.StartsWith("blad tabeli"));
            Assert.True(naLiscie);
            // Both measurements, the Optyk start and the Produkcja tab, must exceed 400 pixels.
            Assert.Equal(2, wysokosci.Count(h => h > 400));
            string tekst = System.IO.File.ReadAllText(plik);
            Assert.Contains("Okulary do czytania " + symbol, tekst);
            // Substring(2) drops "KL" from the symbol, so for KL345671 this checks for "Klient
            // 345671 sp. z o.o.", the full name Klient inserted.
            Assert.Contains("Klient " + symbol.Substring(2) + " sp. z o.o.", tekst);
            Assert.DoesNotContain("{", tekst);
        }

        // Produkcja jako ostatnio używany moduł: "Panel produkcji" pokazuje zlecenia produkcji, nie zlecenia serwisowe, a
        // lista wraca, gdy panel się zamknie
        [Fact]
        public void PanelProdukcjiListujeZleceniaProdukcji()
        {
            string symbol = Klient();
            // A SerwisGT order for the same client serves as the negative case: it must not appear
            // in the production panel.
            string produkcja = Zlecenie(symbol, "Produkcja", "Regał " + symbol);
            string serwis = Zlecenie(symbol, "SerwisGT", "Wymiana oleju " + symbol);
            var panel = new List<string>();
            int wiersze = -1;
            var komunikaty = Start("Produkcja", form =>
            {
                ProgramFixture.Klik(form, "ribbonButton138");
                // The row count is read after the click returns. The panel is answered by the
                // handler below, so this measures the list once the panel is gone.
                wiersze = ProgramFixture.Pole<DataGridView>(form, "dgvOptyk").Rows.Count;
            }, ProgramFixture.Obsluz<Program.produkcjaPanel>(p =>
                panel.AddRange(ProgramFixture.Pole<DataGridView>(p, "dgvZlecenia").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["zl_id"].Value.ToString()))));
            Assert.Empty(komunikaty);
            Assert.Contains(produkcja, panel);
            Assert.DoesNotContain(serwis, panel);
            Assert.True(wiersze > 0);
        }

        // "Popraw zlecenie" na liście SerwisGT dwa razy: blokada okna zlecenia jest zwalniana przy jego zamknięciu, więc druga
        // poprawa otwiera je znowu; jego "Pliki" pokazują pliki zachowane dla zlecenia
        [Fact]
        public void PoprawaZleceniaZwalniaBlokadeIPokazujePlikiZlecenia()
        {
            string symbol = Klient();
            string zlId = Zlecenie(symbol, "SerwisGT", "Blokada " + symbol);
            // A file row tied to the order, linked through pojf_idpoj with kind 'zlecSerw' and not
            // deleted. It is the only file the Pliki window should list.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_pojazdyFoto (pojf_id, pojf_idpoj, pojf_rodzaj, pojf_nazwa, pojf_opis, pojf_plik, pojf_dodano, pojf_del) values ("
                + (++licznik) + ", " + zlId + ", 'zlecSerw', 'Protokół " + symbol + "', '', 'protokol.pdf', '" + DateTime.Today.ToString("yyyy-MM-dd") + "', 0)");
            int otwarte = 0;
            var pliki = new List<string>();
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                Przygotuj();
                var f = ProgramFixture.ListaZlecen(zlId);
                var dgv = ProgramFixture.Pole<DataGridView>(f, "dgvSerwisGt");
                dgv.CurrentCell = ProgramFixture.Wiersz(dgv, "zl_id", zlId).Cells["Numer"];
                // The two identical clicks each open the order's window. The second succeeds only
                // if closing the first released its lock.
                ProgramFixture.Klik(f, "ribbonButton25");
                ProgramFixture.Klik(f, "ribbonButton25");
                f.Dispose();
            }, f =>
            {
                if (f is Program.bibliotekaPliki b)
                {
                    pliki.AddRange(ProgramFixture.Pole<DataGridView>(b, "dgvPliki").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Nazwa"].Value.ToString()));
                    b.Close();
                    return true;
                }
                if (!(f is Program.Zlecenie z)) return false;
                // Tag marks a window that has already been counted, so a repeated handler call for
                // the same window neither counts it again nor queues a second close.
                if (z.Tag == null)
                {
                    z.Tag = ++otwarte;
                    // Deferred with BeginInvoke so the window is fully shown before it is used.
                    // Only the first window opens Pliki, and both windows are then closed.
                    z.BeginInvoke(new Action(() => { if (otwarte == 1) ProgramFixture.Klik(z, "btPlikiPozycja"); z.Close(); }));
                }
                return true;
            });
            // A message containing "zablokowany" would mean the second edit ran into the first
            // one's lock.
            Assert.DoesNotContain(komunikaty, k => k.Contains("zablokowany"));
            Assert.Equal(2, otwarte);
            Assert.Equal(new[] { "Protokół " + symbol }, pliki);
            // After both windows have closed, no row for this order remains in zenvodor_wyp_zdok.
            Assert.Equal(0, ProgramFixture.Zapytanie("select zd_dokid from zenvodor_wyp_zdok where zd_dokid=" + zlId).Rows.Count);
        }

        /// <summary>
        /// Saves a new order through the window, then checks that the SerwisGT list, its summary
        /// and its exact goods-symbol filter all see it.
        /// </summary>
        [Fact]
        public void NoweZlecenieZapisaneZOknaWracaNaListeSerwisu()
        {
            string symbol = Klient();
            string zlId = NoweZlecenie(symbol, z => z.rZgloszenieKlienta.Text = "Wymiana klocków " + symbol);
            Assert.NotNull(zlId);
            DataTable zapis = ProgramFixture.Zapytanie("select zl_kontrahentSymbol, zl_zgloszenieklienta, zl_program from zenvodor_wyp_SerZlecenia where zl_id=" + zlId);
            Assert.Equal(1, zapis.Rows.Count);
            Assert.Equal(symbol, zapis.Rows[0]["zl_kontrahentSymbol"].ToString());
            Assert.Equal("SerwisGT", zapis.Rows[0]["zl_program"].ToString());
            // Adds a material line with symbol "MAT" plus the order id. For order 345672 the
            // symbol is MAT345672, which the filter "S#: MAT345672" below must match exactly.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_SerZleceniaPozycjeMaterial (zlp_id, zlp_zlid, zlp_symbol) values (" + (++licznik) + ", " + zlId + ", 'MAT" + zlId + "')");

            // lista SerwisGT okna głównego, filtry wyczyszczone ("Wyczyść"), odczytuje je; "Podsumowanie" je sumuje;
            // filtr po dokładnym symbolu towaru ("S#: ") znajduje je po materiale zlecenia
            DataTable lista = null;
            bool poMateriale = false;
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                Przygotuj();
                var f = ProgramFixture.ListaZlecen(zlId);
                // The grid's DataSource table is kept so its columns can be checked after the
                // window has been disposed.
                lista = (DataTable)ProgramFixture.Pole<DataGridView>(f, "dgvSerwisGt").DataSource;
                ProgramFixture.Klik(f, "ribbonButton37");
                ProgramFixture.Pole<TextBox>(f, "textSerwisFiltrTowar").Text = "S#: MAT" + zlId;
                // The list method is invoked by reflection after the filter text is set, so the
                // reload runs with that filter in place.
                ProgramFixture.Wywolaj(f, "TabelaSerwisZlecenia", zlId);
                poMateriale = ProgramFixture.Wiersz(ProgramFixture.Pole<DataGridView>(f, "dgvSerwisGt"), "zl_id", zlId) != null;
                f.Dispose();
            });
            // The summary arrives as a message that must contain both labels and no unreplaced
            // brace.
            Assert.Contains(komunikaty, k => k.StartsWith("Usługi netto: ") && k.Contains("Razem Brutto: ") && !k.Contains("{"));
            // Single throws if the order appears zero times or more than once on the list.
            DataRow wiersz = lista.Rows.Cast<DataRow>().Single(r => r["zl_id"].ToString() == zlId);
            Assert.StartsWith("Klient", wiersz["Klient"].ToString());
            Assert.Contains("Wymiana klocków", wiersz["Zgłoszenie"].ToString());
            Assert.True(poMateriale);
        }

        // zlecenie zapisane dla pojazdu z jego przebiegiem: karta pojazdu bierze ten przebieg
        [Fact]
        public void PrzebiegZleceniaZapisanyPrzyPojezdzie()
        {
            string symbol = Klient();
            int poj = ++licznik;
            // The vehicle starts at mileage 0, so reading 123456 afterwards proves the order's
            // save wrote its mileage back to the vehicle.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_pojazdy (poj_id, poj_nrrej, poj_przebieg) values (" + poj + ", 'KR" + poj + "', 0)");
            string zlId = NoweZlecenie(symbol, z =>
            {
                z.textPojID.Text = poj.ToString();
                z.textPrzebieg.Text = "123456";
            });
            Assert.NotNull(zlId);
            Assert.Equal(123456, Convert.ToInt32(ProgramFixture.Zapytanie("select poj_przebieg from zenvodor_wyp_pojazdy where poj_id=" + poj).Rows[0][0]));
        }

        [Fact]
        public void ZlecenieBezKlientaNieJestZapisane()
        {
            var komunikaty = new List<string>();
            string opis = "Bez klienta " + (++licznik);
            // With a null symbol no client is chosen. The messages list is passed in to capture
            // the validation warning.
            string zlId = NoweZlecenie(null, z => z.rZgloszenieKlienta.Text = opis, komunikaty);
            Assert.Null(zlId);
            Assert.Contains("Wybierz Klienta", komunikaty);
            // The order has no id because it was not saved, so it is searched for by its unique
            // description.
            Assert.Equal(0, ProgramFixture.Zapytanie("select zl_id from zenvodor_wyp_SerZlecenia where zl_zgloszenieklienta='" + opis + "'").Rows.Count);
        }

        /// <summary>
        /// Inserts an active goods item with net price 100, gross 123 and record price 60, plus the
        /// given barcode, and returns its id. Its symbol is "FILTR" followed by that id.
        /// </summary>
        static int Towar(string ean)
        {
            int tw = ++licznik;
            ProgramFixture.Zapytanie("insert into zenvodor_wyp__towary (tw_id, tw_symbol, tw_nazwa, tw_opis, tw_rodzaj, tw_jm, tw_cenaNetto, tw_cenaBrutto, tw_cenaNettoEwidencyjna, tw_vatid, tw_kodKreskowy1, tw_del, tw_aktywny) values ("
                + tw + ", 'FILTR" + tw + "', 'Filtr oleju " + tw + "', '', 1, 'szt.', 100, 123, 60, 1000, '" + ean + "', 0, 1)");
            return tw;
        }

        [Fact]
        public void TowarZListyZIlosciaIRabatemZapisanyJakoPozycjaZlecenia()
        {
            int tw = Towar("");
            int ceny = 0;
            string zlId = NoweZlecenie(Klient(), z =>
            {
                // "Dodaj towar": lista towarów, potem okno ilości i rabatu; "Wysyłaj do panelu zleceń" włączone
                z.chZlecenieWwwPanel.Checked = true;
                ProgramFixture.Klik(z, "btTowarDodaj");
            }, null, ProgramFixture.WstawTowary(w => { w.ilosc.Value = 2; w.rabat.Value = 10; ceny = ProgramFixture.Pole<DataGridView>(w, "dgvCeny").Rows.Count; }, tw));
            Assert.NotNull(zlId);
            // okno ilości pokazuje cenę sprzedaży i kartotekową towaru
            Assert.Equal(2, ceny);
            DataTable poz = ProgramFixture.Zapytanie("select zlp_twid, zlp_ilosc, zlp_rabat, zlp_cenaBruttoPo, zlp_wartoscBrutto from zenvodor_wyp_SerZleceniaPozycje where zlp_zlid=" + zlId);
            Assert.Equal(1, poz.Rows.Count);
            Assert.Equal(tw.ToString(), poz.Rows[0]["zlp_twid"].ToString());
            Assert.Equal(2m, Convert.ToDecimal(poz.Rows[0]["zlp_ilosc"]));
            Assert.Equal(10m, Convert.ToDecimal(poz.Rows[0]["zlp_rabat"]));
            // 10% off the gross price of 123 gives 110.70 per unit, and 2 units give 221.40 as the
            // line value. The order's goods gross total must equal that line value.
            Assert.Equal(110.70m, Convert.ToDecimal(poz.Rows[0]["zlp_cenaBruttoPo"]));
            Assert.Equal(221.40m, Convert.ToDecimal(poz.Rows[0]["zlp_wartoscBrutto"]));
            Assert.Equal(221.40m, Convert.ToDecimal(ProgramFixture.Zapytanie("select zl_wartoscTowaryB from zenvodor_wyp_SerZlecenia where zl_id=" + zlId).Rows[0][0]));
            // panel zleceń www to opcja PRO: wersja Standard (ta licencja) nie wysyła mu żadnego wiersza
            Assert.Equal(0L, Convert.ToInt64(WwwTests.Www("server=db.example;database=serwis_zlecenia;uid=serwis_user;password=<password>", "select count(*) from zl_zamowienia where zk_dokid=" + zlId)));
        }

        [Fact]
        public void KodKreskowyWWersjiStandardNieDodajePozycji()
        {
            // A barcode made unique by the counter, so the lookup can match only this test's goods
            // item.
            string ean = "590" + (++licznik);
            Towar(ean);
            int wiersze = -1;
            string zlId = NoweZlecenie(Klient(), z =>
            {
                z.textKodKreskowy.Text = ean;
                // Setting Text raises no key events, so the KeyDown handler is called directly
                // with Return.
                ProgramFixture.Wywolaj(z, "textKodKreskowy_KeyDown", z.textKodKreskowy, new KeyEventArgs(Keys.Return));
                // The grid's rows are counted before the save, while the window is still open.
                wiersze = z.dgvTowary.Rows.Count;
            });
            // czytanie kodu kreskowego to opcja PRO: wersja Standard (ta licencja) nic nie dodaje
            Assert.Equal(0, wiersze);
            Assert.NotNull(zlId);
            Assert.Equal(0, ProgramFixture.Zapytanie("select zlp_id from zenvodor_wyp_SerZleceniaPozycje where zlp_zlid=" + zlId).Rows.Count);
        }

        // `praca` na wątku okien przy współpracy "WF-MAG" wybranej w ustawieniach, potem znów "Tryb samodzielny ValraNex"
        static List<string> WTrybieWfMag(Action praca)
        {
            ProgramFixture.Ustaw("programWspolpraca", "WF-MAG");
            // The stored setting and the in-memory current value are both switched. The finally
            // block restores both even when the work throws, so the next tests in the serial
            // "Program" collection start in standalone mode again.
            Program.AppSettingManager.SetApplicattionSettingActual("sqlProgram", "WF-MAG");
            try
            {
                return ProgramFixture.NaWatkuOkien(praca);
            }
            finally
            {
                ProgramFixture.Ustaw("programWspolpraca", "Tryb samodzielny ValraNex");
                Program.AppSettingManager.SetApplicattionSettingActual("sqlProgram", "Tryb samodzielny ValraNex");
            }
        }

        // współpraca "WF-MAG" wybrana w ustawieniach: kod kreskowy towaru WF-MAG (zsynchronizowanego pod ujemnym id) znajduje
        // ten jeden towar, nie pozycje zlecenia; wersja Standard kończy na dymku o wersji PRO
        [Fact]
        public void KodKreskowyTowaruWfMagZnajdujeTenTowar()
        {
            string ean = "590" + (++licznik);
            int tw = Towar(ean);
            // The goods id is negated, so item 345680 becomes -345680.
            ProgramFixture.Wykonaj("update zenvodor_wyp__towary set tw_id=-tw_id where tw_id=" + tw);
            var dymki = new List<string>();
            var komunikaty = WTrybieWfMag(() =>
            {
                Przygotuj();
                var z = ProgramFixture.Pokaz(new Program.Zlecenie());
                // Each tooltip that opens adds the text of the tooltip's private tooltip_window
                // control to dymki. That is how the message asserted below is captured.
                z.toolTip1.Popup += (s, e) => dymki.Add(ProgramFixture.Pole<Control>(z.toolTip1, "tooltip_window").Text);
                z.textKodKreskowy.Text = ean;
                ProgramFixture.Wywolaj(z, "textKodKreskowy_KeyDown", z.textKodKreskowy, new KeyEventArgs(Keys.Return));
                z.Dispose();
            });
            // No "Błąd ean" message may appear, so the lookup by barcode must not fail.
            Assert.DoesNotContain(komunikaty, k => k.StartsWith("Błąd ean"));
            Assert.Contains("Opcja dostępna w wersji PRO", dymki);
        }

        // współpraca "WF-MAG": zestaw towarowy szuka swojego towaru WF-MAG (pod ujemnym id), nie pozycji zlecenia;
        // wersja Standard kończy na dymku o wersji PRO
        [Fact]
        public void ZestawTowarowyWfMagZnajdujeSwojTowar()
        {
            int tw = Towar("");
            ProgramFixture.Wykonaj("update zenvodor_wyp__towary set tw_id=-tw_id where tw_id=" + tw);
            var dymki = new List<string>();
            WTrybieWfMag(() =>
            {
                Przygotuj();
                var z = ProgramFixture.Pokaz(new Program.Zlecenie());
                z.toolTip1.Popup += (s, e) => dymki.Add(ProgramFixture.Pole<Control>(z.toolTip1, "tooltip_window").Text);
                // The set is looked up by the negated goods id, passed as a string together with
                // the other four arguments.
                ProgramFixture.Wywolaj(z, "zestawTowarowy", (-tw).ToString(), "1", "123", "0", "");
                z.Dispose();
            });
            Assert.Contains("Zestawy towarowe dostępne w wersji PRO", dymki);
        }

        // rodzaj zlecenia zablokowany w słowniku po zapisie zlecenia: zapis jego poprawy (z drugim towarem) nie przechodzi,
        // a pozycje zostają takie, jak przed zapisem
        [Fact]
        public void NieudanyZapisNaglowkaZleceniaNieZmieniaPozycji()
        {
            int tw = Towar(""), drugi = Towar("");
            // The first order holds exactly one goods line, added through the picker with no
            // changes to quantity or discount.
            string zlId = NoweZlecenie(Klient(), z => ProgramFixture.Klik(z, "btTowarDodaj"), null, ProgramFixture.WstawTowary(null, tw));
            Assert.NotNull(zlId);
            int rodzaj = ++licznik;
            // One batch inserts an order kind whose zlecr_del is 1 and assigns that kind to the
            // saved order, so that saving the header afterwards fails.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp__sl_zlecRodzaj (zlecr_id, zlecr_symbol, zlecr_nazwa, zlecr_del, zlecr_dom, zlecr_przeznaczenie) values ("
                + rodzaj + ", 'R" + rodzaj + "', 'Rodzaj " + rodzaj + "', 1, 0, 'Samochody') update zenvodor_wyp_SerZlecenia set zl_rodzaj=" + rodzaj + " where zl_id=" + zlId);
            var wstaw = ProgramFixture.WstawTowary(null, drugi);
            bool otwarte = false;
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                Przygotuj();
                object edycja = Activator.CreateInstance(typeof(Program.Form1).Assembly.GetType("Program.classZlecenieEdytuj"));
                ProgramFixture.Wywolaj(edycja, "zleceniePopraw", zlId, false, false, false, false);
            }, f =>
            {
                // The goods-picker handler is tried first, so the windows that btTowarDodaj opens
                // are answered before the Zlecenie branch sees them.
                if (wstaw(f)) return true;
                if (!(f is Program.Zlecenie z)) return false;
                if (otwarte) return true;
                otwarte = true;
                z.BeginInvoke(new Action(() =>
                {
                    ProgramFixture.Klik(z, "btTowarDodaj");
                    ProgramFixture.Klik(z, "btZapisz");
                    // Close only when the failed save left the window open.
                    if (z.Visible) z.Close();
                }));
                return true;
            });
            Assert.Contains(komunikaty, k => k.StartsWith("Błąd: zlecenie zapisz"));
            // The second goods item was added in the window, yet the order still has only its
            // first line.
            Assert.Equal(1, ProgramFixture.Zapytanie("select zlp_id from zenvodor_wyp_SerZleceniaPozycje where zlp_zlid=" + zlId).Rows.Count);
        }

        [Fact]
        public void PoprawaZleceniaZListyZapisujeZmianyWTymSamymZleceniu()
        {
            string symbol = Klient();
            string zlId = NoweZlecenie(symbol, z => z.rZgloszenieKlienta.Text = "Stuki w zawieszeniu");
            Assert.NotNull(zlId);

            DialogResult wynik = DialogResult.None;
            string wczytane = null;
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                Przygotuj();
                // classZlecenieEdytuj jest wewnętrzna w programie: "Popraw" okna Form1 wywołuje ją tak
                object edycja = Activator.CreateInstance(typeof(Program.Form1).Assembly.GetType("Program.classZlecenieEdytuj"));
                // The return value of zleceniePopraw is cast to DialogResult. OK means the edit
                // was saved.
                wynik = (DialogResult)ProgramFixture.Wywolaj(edycja, "zleceniePopraw", zlId, false, false, false, false);
            }, f =>
            {
                if (!(f is Program.Zlecenie z)) return false;
                if (wczytane != null) return true;
                // lbSymbol shows the client symbol read into the window, proving that the right
                // order was loaded.
                wczytane = ProgramFixture.Pole<Label>(z, "lbSymbol").Text;
                // zapis idzie po tym ticku, więc okna, które otwiera, też dostają odpowiedź
                z.BeginInvoke(new Action(() =>
                {
                    ProgramFixture.Pole<RichTextBox>(z, "rOpisSerwisu").Text = "Wymieniono łącznik stabilizatora";
                    ProgramFixture.Klik(z, "btZapisz");
                    if (z.Visible) z.Close();
                }));
                return true;
            });
            Console.WriteLine(string.Join("\n", komunikaty));
            Assert.Equal(DialogResult.OK, wynik);
            Assert.Equal(symbol, wczytane);
            // The query filters by client symbol instead of id. Each test creates its own client,
            // so finding exactly one row shows the edit updated the order rather than adding
            // another.
            DataTable zapis = ProgramFixture.Zapytanie("select zl_opisserwisu, zl_zgloszenieklienta, zl_kontrahentSymbol from zenvodor_wyp_SerZlecenia where zl_kontrahentSymbol='" + symbol + "'");
            Assert.Equal(1, zapis.Rows.Count);
            Assert.Equal("Wymieniono łącznik stabilizatora", zapis.Rows[0]["zl_opisserwisu"].ToString());
            Assert.Equal("Stuki w zawieszeniu", zapis.Rows[0]["zl_zgloszenieklienta"].ToString());
        }

        [Fact]
        public void ZlecenieNaTrasieWidaneNaMapieTrasyPracownika()
        {
            string mechanik = "Trasa" + (++licznik);
            // rezm_id reuses the counter value already taken on the line above, so the worker's id
            // matches the number in its surname.
            ProgramFixture.Zapytanie("insert into zenvodor_wyp__sl_mechnik (rezm_id, rezm_nazwisko, rezm_imie, rezm_del, rezm_oddzial) values (" + licznik + ", '" + mechanik + "', 'Ewa', 0, '')");
            // One fixed day serves both as the order's route date and as the map's date filter.
            var dzien = new DateTime(2025, 3, 14);
            string zlId = NoweZlecenie(Klient(), z =>
            {
                // "Trasa": zlecenie trafia na trasę pracownika w danym dniu, adres z klienta
                z.chTrasa.Checked = true;
                // Setting Checked does not raise MouseClick, so the handler is called directly to
                // run the route logic tied to the click.
                ProgramFixture.Wywolaj(z, "chTrasa_MouseClick", z.chTrasa, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                z.dtTrasa.Value = dzien;
                z.cbTrasaPracownik.Text = mechanik + " Ewa";
            });
            Assert.NotNull(zlId);

            List<string> adresy = null;
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                Przygotuj();
                var mapa = new Program.zlecenieMapaTrasa();
                mapa.Show();
                Application.DoEvents();
                ProgramFixture.Pole<DateTimePicker>(mapa, "dtTrasa").Value = dzien;
                // FindStringExact picks the worker entry formed from surname and first name. It
                // returns -1 if that text is not in the list.
                mapa.cbTrasaPracownik.SelectedIndex = mapa.cbTrasaPracownik.FindStringExact(mechanik + " Ewa");
                // Only rows of this order are kept, so routes of other orders on the same day do
                // not affect the result.
                adresy = ProgramFixture.Pole<DataGridView>(mapa, "dgvTrasa").Rows.Cast<DataGridViewRow>().Where(r => r.Cells["zl_id"].Value?.ToString() == zlId).Select(r => r.Cells["Adres"].Value.ToString()).ToList();
                mapa.Close();
            });
            Console.WriteLine(string.Join("\n", komunikaty));
            // The address comes from the city and street columns Klient inserted, joined by a
            // comma and a space.
            Assert.Equal(new[] { "Kraków, Długa 1" }, adresy);
        }

        [Fact]
        public void ZmianaStatusuZaznaczonychZlecen()
        {
            string zlId = NoweZlecenie(Klient(), null);
            Assert.NotNull(zlId);
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                Przygotuj();
                var okno = new Program.zlecenieZmienStatus();
                // The id list holds two comma-separated entries, and the test checks the status of
                // the second one only.
                okno.id = "-909, " + zlId;
                okno.Show();
                Application.DoEvents();
                ProgramFixture.Pole<ComboBox>(okno, "cbStatus").Text = "Wykonane";
                ProgramFixture.Klik(okno, "btZapisz");
            });
            Assert.Empty(komunikaty);
            // The status name is reached by joining zl_status to the status dictionary.
            Assert.Equal("Wykonane", ProgramFixture.Zapytanie("select zlecs_nazwa from zenvodor_wyp_SerZlecenia inner join zenvodor_wyp__sl_zlecstatus on zl_status=zlecs_id where zl_id=" + zlId).Rows[0][0].ToString());
        }

        [Fact]
        public void CzasPracyDoZleceniaDodanyIOdrzuconyGdyKoniecPrzedPoczatkiem()
        {
            string zlId = NoweZlecenie(Klient(), null);
            Assert.NotNull(zlId);
            string mechanik = "Nowak" + (++licznik);
            // Inserts a worker, not deleted, whose id is the counter value just used in its
            // surname.
            ProgramFixture.Zapytanie("insert into zenvodor_wyp__sl_mechnik (rezm_id, rezm_nazwisko, rezm_imie, rezm_del, rezm_oddzial) values (" + licznik + ", '" + mechanik + "', 'Adam', 0, '')");
            string razem = null;
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                Przygotuj();
                var okno = new Program.zlecenieCzasPracy();
                okno.id = zlId;
                okno.Show();
                Application.DoEvents();
                ProgramFixture.Pole<ComboBox>(okno, "cbPracownik").Text = mechanik + " Adam";
                ProgramFixture.Pole<TextBox>(okno, "textTyp").Text = "Naprawa";
                ProgramFixture.Pole<DateTimePicker>(okno, "dtStart").Value = new DateTime(2024, 5, 6, 8, 0, 0);
                ProgramFixture.Pole<DateTimePicker>(okno, "dtStop").Value = new DateTime(2024, 5, 6, 10, 30, 0);
                ProgramFixture.Klik(okno, "btDodaj");
                // Only the end time changes. 07:00 against the 08:00 start must be rejected with a
                // message and no second row.
                ProgramFixture.Pole<DateTimePicker>(okno, "dtStop").Value = new DateTime(2024, 5, 6, 7, 0, 0);
                ProgramFixture.Klik(okno, "btDodaj");
                razem = ProgramFixture.Pole<Label>(okno, "laRazem").Text;
            });
            // Exactly one message is expected: the rejection of the second add.
            Assert.Equal(new[] { "Czas zakończenia musi być późniejszy od rozpoczęcia" }, komunikaty);
            DataTable czas = ProgramFixture.Zapytanie("select zcp_pracownik, zcp_typ from zenvodor_wyp_ZleceniaCzasPracy where zcp_zl_id=" + zlId);
            Assert.Equal(1, czas.Rows.Count);
            Assert.Equal(mechanik + " Adam", czas.Rows[0]["zcp_pracownik"].ToString());
            Assert.Equal("Naprawa", czas.Rows[0]["zcp_typ"].ToString());
            // The one saved entry runs from 08:00 to 10:30, which is 2.5 hours, formatted with the
            // pl-PL comma as "2,50".
            Assert.Equal("Razem godzin: 2,50", razem);
        }
    }
}
