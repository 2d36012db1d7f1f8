/*
 * These UI tests drive the main window on a window thread through ProgramFixture. Private controls
 * and handlers are reached by field or method name, and the tests assert on the message texts
 * NaWatkuOkien collects, on saved settings and on database rows. The tests share process-wide
 * settings and one database, so several of them change settings first and put them back in finally
 * blocks. Dialogs that open during a run, such as login or version settings, are answered by a
 * callback passed as the second argument.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// xUnit runs test classes in the same named collection one after another rather than in
    /// parallel, which matters because these tests change shared settings and database rows.
    /// </summary>
    [Collection("Program")]
    public class Form1Tests
    {
        [Fact]
        public void ZakladkaWstazkiPokazujePanelSwojegoModulu()
        {
            var panele = new Dictionary<string, string>();
            // The second delegate is called for windows that open while the action runs, and it
            // returns true for a window it has dealt with.
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                var form = new Program.Form1();
                // Showing the window and pumping messages creates the handles and layout before
                // the ribbon and panels are read.
                form.Show();
                Application.DoEvents();
                var ribbon = ProgramFixture.Pole<Ribbon>(form, "ribbon1");
                foreach (RibbonTab tab in ribbon.Tabs)
                {
                    // The tab change only takes effect on panel visibility after DoEvents lets the
                    // handlers run, so the read comes after it.
                    ribbon.ActiveTab = tab;
                    Application.DoEvents();
                    // A tab's entry lists every visible control named "panel..." with commas, so
                    // two visible panels would give something like "panelSerwis,panelSprzedaz" and
                    // none gives an empty string; a repeated tab text overwrites the earlier
                    // entry.
                    panele[tab.Text] = string.Join(",", form.Controls.OfType<Panel>().Where(p => p.Name.StartsWith("panel") && p.Visible).Select(p => p.Name));
                }
                form.Close();
            }, f =>
            {
                // okno logowania zostawione bez wybranego użytkownika: okno główne zostaje otwarte bez użytkownika
                if (!(f is Program.logowanie l)) return false;
                // Clearing the data source and the text leaves the login closed with no user
                // chosen.
                l.cbUzytkownik.DataSource = null;
                l.cbUzytkownik.Text = "";
                l.Close();
                return true;
            });
            Console.WriteLine(string.Join("\n", panele.Select(p => p.Key + ": " + p.Value)));
            Console.WriteLine(string.Join("\n", komunikaty));
            // Only four tabs are asserted; the other entries are just printed.
            Assert.Equal("panelSerwis", panele["SerwisGT"]);
            Assert.Equal("panelRezerwacje", panele["Wypożyczalnia"]);
            Assert.Equal("panelSprzedaz", panele["Sprzedaż"]);
            Assert.Equal("panelMenadzer", panele["Menadżer"]);
        }

        // zakładka Menadżer: dzień pracownika i stałe stawki miesiąca, pokazane w szczegółach po kliknięciu ich komórek
        [Fact]
        public void SzczegolyDniaIStawekPracownikaWMenadzerze()
        {
            // The worker id comes from the tick count so that repeated runs are unlikely to reuse
            // rows left in the database.
            int id = 3000 + Environment.TickCount % 1000;
            DateTime dzien = DateTime.Today;
            // The surname and the first name with the id appended form the display text typed into
            // tMenPracownik below, so the grid shows only this worker.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp__sl_mechnik (rezm_id, rezm_nazwisko, rezm_imie, rezm_oddzial, rezm_del, rezm_tel, rezm_email) values ("
                + id + ", 'Nowak', 'Jan " + id + "', '', 0, '', '')");
            // The monthly rate row is keyed by the id followed by the year and month digits, so id
            // 3123 gets a key of 3123 plus six date digits, with an hourly rate of 25.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_MenStale (czm_mechid, czm_godzina) values (" + id + dzien.ToString("yyyyMM") + ", 25)");
            // The day row is keyed by the id plus eight date digits and stores 8 hours at rate 30;
            // the test expects the details to show the monthly 25, not this 30.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_MenCzas (cz_id, cz_data, cz_godziny, cz_stawka) values (" + id + dzien.ToString("yyyyMMdd") + ", '" + dzien.ToString("yyyy-MM-dd") + "', 8, 30)");
            var szczegoly = new List<string>();
            ProgramFixture.NaWatkuOkien(() =>
            {
                var form = ProgramFixture.OknoGlowne();
                ProgramFixture.Pole<TextBox>(form, "tMenOddzial").Text = "";
                ProgramFixture.Pole<TextBox>(form, "tMenPracownik").Text = "Nowak Jan " + id;
                // The grid for the month is built directly by calling the private method, with "0"
                // as its first argument.
                ProgramFixture.Wywolaj(form, "TabelaMenadzer", "0", dzien.ToString("yyyyMM"));
                var dgv = ProgramFixture.Pole<DataGridView>(form, "dgvMenadzer");
                var wiersz = ProgramFixture.Wiersz(dgv, "Id", id.ToString());
                // The day column is named by the date in yyyy-MM-dd form, and "Podstawowe" is the
                // column holding the fixed monthly rates.
                foreach (string kolumna in new[] { dzien.ToString("yyyy-MM-dd"), "Podstawowe" })
                {
                    // CurrentCell is set before the click handler runs so that the handler sees
                    // the same cell as the event arguments.
                    dgv.CurrentCell = wiersz.Cells[kolumna];
                    ProgramFixture.Wywolaj(form, "dgvMenadzer_CellClick", dgv, new DataGridViewCellEventArgs(dgv.CurrentCell.ColumnIndex, wiersz.Index));
                    var wynik = (System.Data.DataTable)ProgramFixture.Pole<DataGridView>(form, "dgvMenSzczegoly").DataSource;
                    // The first details row becomes "label=value" with the value rounded to a
                    // whole number, so 8.00 becomes "8"; an empty or missing table adds "".
                    szczegoly.Add(wynik == null || wynik.Rows.Count == 0 ? "" : wynik.Rows[0][0] + "=" + Convert.ToDecimal(wynik.Rows[0][1]).ToString("0"));
                }
                form.Dispose();
            });
            Assert.Equal(new[] { "Godziny=8", "Stawka godzinowa=25" }, szczegoly);
        }

        // Program > Dearchiwizacja przez szefa (użytkownik 1): program uruchamia obok siebie archiwizator.exe dla swojej bazy
        [Fact]
        public void DearchiwizacjaUruchomionaPrzezSzefa()
        {
            ProgramFixture.Ustaw("programUzytkownikId", "1");
            // The archiver appends to this log, so the length before the click lets the assertion
            // look only at the newly added text; a missing file counts as length 0.
            string log = Path.Combine(Path.GetTempPath(), "archiwizator.txt");
            long dlugosc = File.Exists(log) ? new FileInfo(log).Length : 0;
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                var f = new Program.Form1();
                ProgramFixture.Pole<ToolStripMenuItem>(f, "dearchiwizacjaToolStripMenuItem").PerformClick();
                f.Dispose();
            });
            // An empty message list means no message box was shown on the way.
            Assert.Empty(komunikaty);
            Assert.EndsWith(" dearchiwizacja bazy " + ProgramFixture.Baza + Environment.NewLine, File.ReadAllText(log).Substring((int)dlugosc));
        }

        // Wysyłka SMS na wstążce w wersji Standard: odmowa, centrum SMS (SMSwysylka\program.exe) nie uruchomione
        [Fact]
        public void WysylkaSmsWWersjiStandardNiedostepna()
        {
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                var f = new Program.Form1();
                ProgramFixture.Pole<RibbonButton>(f, "ribbonButton95").PerformClick();
                f.Dispose();
            });
            Assert.Equal(new[] { "Opcja dostępna tylko w wersji PRO." }, komunikaty);
        }

        // ustawienia SQL tak, jak bierze je zakładka Ustawienia: serwer, baza, użytkownik, hasło, tryb współpracy
        // (jego listy oddziałów, magazynów i cen przychodzą z serwera), btTest, potem btZapisz
        static List<string> UstawieniaSql(string symbolZlecen)
        {
            // The sequence of steps matters: btTest fills the branch, warehouse and price lists
            // from the server, and setting SelectedIndex to 0 on an empty ComboBox would throw
            // ArgumentOutOfRangeException. The returned list holds every message shown from the
            // test click to the save.
            return ProgramFixture.NaWatkuOkien(() =>
            {
                var form = new Program.Form1();
                ProgramFixture.Pole<TextBox>(form, "textserver").Text = "127.0.0.1,1433";
                ProgramFixture.Pole<TextBox>(form, "textbaza").Text = ProgramFixture.Baza;
                ProgramFixture.Pole<TextBox>(form, "textuser").Text = "sa";
                ProgramFixture.Pole<TextBox>(form, "textpass").Text = "x";
                ProgramFixture.Pole<ComboBox>(form, "cbWspolpraca").Text = "Tryb samodzielny ValraNex";
                ProgramFixture.Wywolaj(form, "btTest_Click", null, EventArgs.Empty);
                foreach (string lista in new[] { "cbOdzial", "cbMagazyn", "cbCeny" }) ProgramFixture.Pole<ComboBox>(form, lista).SelectedIndex = 0;
                ProgramFixture.Pole<TextBox>(form, "textSymbolZlec").Text = symbolZlecen;
                ProgramFixture.Wywolaj(form, "btZapisz_Click", null, EventArgs.Empty);
                form.Dispose();
            });
        }

        [Fact]
        public void UstawieniaSqlZapisaneSaOdczytywane()
        {
            ProgramFixture.Ustaw("lic_zgoda", true);
            // The order symbol is kept so that the finally block can put it back.
            object symbol = ProgramFixture.Ustawienie("ProgramSymbolZlec");
            // The database and cooperation settings start from other values, so the assertions
            // below prove that btZapisz overwrote them.
            Program.AppSettingManager.SetApplicattionSettingActual("sqlBaza", "InnaBaza");
            Program.AppSettingManager.SetApplicattionSettingActual("sqlProgram", "");
            try
            {
                var komunikaty = UstawieniaSql("T1");
                Console.WriteLine(string.Join("\n", komunikaty));
                Assert.Contains("Połączenie do serwera SQL zakończone sukcesem!", komunikaty);
                Assert.Contains("Uruchom ponownie program", komunikaty);
                Assert.Equal(ProgramFixture.Baza, Program.AppSettingManager.GetApplicationSettingActual("sqlBaza"));
                Assert.Equal("127.0.0.1,1433", Program.AppSettingManager.GetApplicationSettingActual("sqlSerwer"));
                Assert.Equal("False", Program.AppSettingManager.GetApplicationSettingActual("sqlLogowanie"));
                Assert.Equal("Tryb samodzielny ValraNex", Program.AppSettingManager.GetApplicationSettingActual("sqlProgram"));
                Assert.Equal("Tryb samodzielny ValraNex", ProgramFixture.Ustawienie("programWspolpraca"));
                // Choosing the first branch entry is expected to store -1.
                Assert.Equal("-1", ProgramFixture.Ustawienie("SubiektOddzial"));
                Assert.Equal("T1", ProgramFixture.Ustawienie("ProgramSymbolZlec"));
                // następny start wczytuje je do zakładki (UstawieniaOdczyt): oddział i magazyn wybrane jak zapisano, wybrana cena, Zapisz
                var ponownie = ProgramFixture.NaWatkuOkien(() =>
                {
                    var form = new Program.Form1();
                    ProgramFixture.Wywolaj(form, "UstawieniaOdczyt");
                    ProgramFixture.Pole<ComboBox>(form, "cbCeny").SelectedIndex = 0;
                    ProgramFixture.Wywolaj(form, "btZapisz_Click", null, EventArgs.Empty);
                    form.Dispose();
                });
                Assert.Contains("Uruchom ponownie program", ponownie);
                Assert.Equal("-1", ProgramFixture.Ustawienie("SubiektMagazyn"));
            }
            finally
            {
                // The settings are restored even when an assertion fails, so later tests start
                // from the fixture's database and mode.
                ProgramFixture.Ustaw("ProgramSymbolZlec", symbol);
                Program.AppSettingManager.SetApplicattionSettingActual("sqlBaza", ProgramFixture.Baza);
                Program.AppSettingManager.SetApplicattionSettingActual("sqlProgram", "Tryb samodzielny ValraNex");
            }
        }

        [Fact]
        public void UstawieniaBezSymboluZlecenNieSaZapisywane()
        {
            ProgramFixture.Ustaw("lic_zgoda", true);
            Program.AppSettingManager.SetApplicattionSettingActual("sqlBaza", "InnaBaza");
            try
            {
                // An empty order symbol fails validation, so nothing is saved and sqlBaza keeps
                // the "InnaBaza" value set above.
                var komunikaty = UstawieniaSql("");
                Assert.Contains("Podaj symbol zleceń dla oddziału 1-5 znaków", komunikaty);
                Assert.DoesNotContain("Uruchom ponownie program", komunikaty);
                Assert.Equal("InnaBaza", Program.AppSettingManager.GetApplicationSettingActual("sqlBaza"));
            }
            finally
            {
                Program.AppSettingManager.SetApplicattionSettingActual("sqlBaza", ProgramFixture.Baza);
            }
        }

        /// <summary>
        /// Only visible ribbon tabs are kept, in ribbon order and joined with commas, which is the
        /// form the expected strings below use.
        /// </summary>
        static string Zakladki(Program.Form1 form)
        {
            return string.Join(",", ProgramFixture.Pole<Ribbon>(form, "ribbon1").Tabs.Cast<RibbonTab>().Where(t => t.Visible).Select(t => t.Text));
        }

        // Sprzedaż: kolumna po lewej zakładki otwarta jej przyciskiem, wybrany w niej "Pasek modułów"; wersja Standard (demo)
        // odmawia w dymku i opróżnia tabelę kolumny, a okno dalej się rysuje; kolumna zamknięta na końcu, by kolejne starty jej nie otwierały
        [Fact]
        public void PasekModulowSprzedazyOdmowionyWWersjiStandard()
        {
            // The chosen module decides which tab and panel the window opens with.
            ProgramFixture.Ustaw("programWybrany", "Sprzedaż");
            string dymek = null;
            bool otwarte = false;
            ProgramFixture.NaWatkuOkien(() =>
            {
                var form = ProgramFixture.Pokaz(new Program.Form1());
                ProgramFixture.Klik(form, "minLewoSprzedaz");
                ProgramFixture.Pole<ComboBox>(form, "cbLewaSprzedaz").SelectedItem = "Pasek modułów";
                Application.DoEvents();
                otwarte = form.Visible;
                // The balloon text is read after DoEvents so that the refusal has already been
                // shown.
                dymek = WwwTests.Dymek(form);
                ProgramFixture.Klik(form, "minPrawoSprzedaz");
                form.Close();
            }, ProgramFixture.Obsluz<Program.logowanie>(okno => ProgramFixture.Klik(okno, "btZaloguj")));
            Assert.True(otwarte);
            // The expected balloon text starts with a line break.
            Assert.Equal("\r\nOpcja dostępna w wersji PRO", dymek);
        }

        // moduły zaznaczone jako ukryte w Ustawienia > Aktualizacja nie mają zakładki po starcie; odznaczone, przeładowanie
        // okna pokazuje je znowu
        [Fact]
        public void UkryteModulyBezZakladkiIPrzywroconePoOdznaczeniu()
        {
            ProgramFixture.Ustaw("programWybrany", "SerwisGT");
            ProgramFixture.Ustaw("programUkryjOptyk", true);
            ProgramFixture.Ustaw("programUkryjMenadzer", true);
            ProgramFixture.Ustaw("lic_zgoda", true);
            var zakladki = new List<string>();
            try
            {
                // The returned callback answers the ustawieniaWersje dialog by unticking both hide
                // boxes and saving; any other window that is not a login is handed to it below.
                var wersje = ProgramFixture.Obsluz<Program.ustawieniaWersje>(w =>
                {
                    ProgramFixture.Pole<CheckBox>(w, "chOptyk").Checked = false;
                    ProgramFixture.Pole<CheckBox>(w, "chMenadzer").Checked = false;
                    ProgramFixture.Klik(w, "btZapisz");
                });
                ProgramFixture.NaWatkuOkien(() =>
                {
                    var form = ProgramFixture.Pokaz(new Program.Form1());
                    // The first snapshot is taken right after the start, while both modules are
                    // still hidden.
                    zakladki.Add(Zakladki(form));
                    // The click is expected to open the versions dialog and reload the window, so
                    // the second snapshot reflects the unticked boxes.
                    ProgramFixture.Klik(form, "ribbonButton96");
                    zakladki.Add(Zakladki(form));
                    form.Close();
                }, f =>
                {
                    // logowanie każdego startu: Administrator
                    if (!(f is Program.logowanie l)) return wersje(f);
                    // Tag marks a login dialog that has already been handled, so a second call for
                    // the same dialog queues no extra click. BeginInvoke delays the click until
                    // the dialog's own message loop runs, and each restart brings a new dialog
                    // whose Tag is null.
                    if (l.Tag == null) { l.Tag = ""; l.BeginInvoke(new Action(() => ProgramFixture.Klik(l, "btZaloguj"))); }
                    return true;
                });
            }
            finally
            {
                // Both hide flags are reset in finally, so a failure here cannot leave modules
                // hidden for later tests.
                ProgramFixture.Ustaw("programUkryjOptyk", false);
                ProgramFixture.Ustaw("programUkryjMenadzer", false);
            }
            // The first list lacks Optyk and Menadżer, and the second has them back in their
            // ribbon places.
            Assert.Equal(new[] { "SerwisGT,Wypożyczalnia,TimeZENVODOR,RestoZENVODOR,Produkcja,Sprzedaż,Ustawienia",
                "SerwisGT,Wypożyczalnia,Optyk,TimeZENVODOR,RestoZENVODOR,Produkcja,Sprzedaż,Menadżer,Ustawienia" }, zakladki);
        }
    }
}
