/*
 * Integration tests that drive the application's forms while it works together with the
 * ModelDanychContainer database and the separate add-in process it starts, then check what each
 * action wrote to the database and showed on screen. Each test instance loads the schema once per
 * process and records the writable application settings. It then switches the application to the
 * mode named by the Nexo constant, and Dispose puts the recorded values back. Helpers seed
 * contractors, items, orders and contracts using ids drawn from one shared counter. Each form runs
 * through ProgramFixture.NaWatkuOkien with handlers that answer the dialogs the form opens, and
 * Karta supplies the add-in's console input through the standard input handle.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace Enterprise.Tests
{
    // 002 we współpracy z InsERT nexo ("Subiekt NEXO lub Rewizor NEXO"): tabele nexo takie, jak zostawia je pierwsze uruchomienie nexo
    // (stubs/SqlServer/Nexo.sql w bazie ModelDanychContainer), i dodatek nexo nexo\nexo004wpf.exe (stubs/Nexo), który
    // program uruchamia obok siebie
    [Collection("Program")]
    public class NexoTests : IDisposable
    {
        /// <summary>
        /// The same text is written to both the sqlProgram and programWspolpraca settings, which
        /// puts the application into cooperation mode.
        /// </summary>
        const string Nexo = "Subiekt NEXO lub Rewizor NEXO";
        /// <summary>
        /// Root of the repository; Nexo.sql is read from its stubs/SqlServer folder.
        /// </summary>
        static readonly string katalog = Zaslepka.Repozytorium;
        /// <summary>
        /// Static, so the schema is recreated only by the first test instance in a run; later tests
        /// share its rows, which is why every seeded row takes a fresh id from licznik.
        /// </summary>
        static bool zaladowano;
        /// <summary>
        /// Start value for all seeded ids and symbols, taken from Environment.TickCount so that
        /// different runs use different ids. Every helper pre-increments it, so no two rows created
        /// in one run share an id.
        /// </summary>
        static int licznik = Environment.TickCount % 100000 * 10;

        /// <summary>
        /// Values of the writable settings taken before this test changed anything; Dispose writes
        /// them back.
        /// </summary>
        readonly Dictionary<System.Reflection.PropertyInfo, object> przed = new Dictionary<System.Reflection.PropertyInfo, object>();
        /// <summary>
        /// Settings class found by reflection in the application assembly; its static Default
        /// property is the instance that gets read and restored.
        /// </summary>
        static readonly Type ustawienia = typeof(Program.Form1).Assembly.GetType("Program.Properties.Settings");

        /// <summary>
        /// Raw file-descriptor calls from the C library, which let Karta swap the process's
        /// descriptor 0 for a pipe.
        /// </summary>
        [DllImport("libc")] static extern int pipe(int[] fds);
        [DllImport("libc")] static extern int dup(int fd);
        [DllImport("libc")] static extern int dup2(int fd, int fd2);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc")] static extern IntPtr write(int fd, byte[] buf, IntPtr n);

        // karta, którą pokazuje dodatek nexo, wypełniona przez użytkownika: `pola` (jedno w wierszu) to wejście jego konsoli,
        // które bierze ze standardowego wejścia programu, gdy trwa `praca`
        static void Karta(string pola, Action praca)
        {
            // rura[0] is the read end of the pipe and rura[1] is the write end.
            int[] rura = new int[2];
            pipe(rura);
            byte[] b = System.Text.Encoding.UTF8.GetBytes(pola);
            // The whole input is written before any reader starts, so it has to fit in the pipe's
            // buffer or this call waits.
            write(rura[1], b, (IntPtr)b.Length);
            // Closing the write end lets a reader see end of file after the last line instead of
            // waiting for more input.
            close(rura[1]);
            // Keeps a copy of the real standard input so it can be put back afterwards.
            int wejscie = dup(0);
            // From here on, descriptor 0 reads the prepared lines, both for this process and for
            // anything reading standard input while praca runs.
            dup2(rura[0], 0);
            close(rura[0]);
            // The finally block restores descriptor 0 even when praca throws, so later tests get
            // the original standard input back.
            try { praca(); }
            finally { dup2(wejscie, 0); close(wejscie); }
        }

        /// <summary>
        /// Order matters here: the settings are recorded before the Ustaw calls below, so Dispose
        /// restores what was there before the test and not the cooperation-mode values.
        /// </summary>
        public NexoTests()
        {
            // The catalog name in the fixture's connection string is swapped for
            // ModelDanychContainer, and the database is then dropped, recreated and filled from
            // Nexo.sql in a single batch.
            if (!zaladowano)
            {
                using (var c = new System.Data.SqlClient.SqlConnection(ProgramFixture.Polaczenie.Replace("Initial Catalog=" + ProgramFixture.Baza, "Initial Catalog=ModelDanychContainer")))
                {
                    c.Open();
                    new System.Data.SqlClient.SqlCommand("drop database ModelDanychContainer; create database ModelDanychContainer; use ModelDanychContainer; "
                        + File.ReadAllText(Path.Combine(katalog, "stubs", "SqlServer", "Nexo.sql")), c).ExecuteNonQuery();
                }
                zaladowano = true;
            }
            // Only public instance properties declared on the settings class itself and having a
            // setter are recorded.
            var domyslne = ustawienia.GetProperty("Default").GetValue(null);
            foreach (var p in ustawienia.GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly))
                if (p.CanWrite) przed[p] = p.GetValue(domyslne);
            // program ustawiony dla nexo na zakładce Ustawienia: oddział, magazyn i cennik z nexo
            Program.AppSettingManager.SetApplicattionSettingActual("sqlProgram", Nexo);
            // The ids and symbols set below (branch 1 CENTRALA, warehouse 1 MAG, price list 1)
            // match what Towar writes: stock in warehouse 1 and prices in price list 1.
            ProgramFixture.Ustaw("programWspolpraca", Nexo);
            ProgramFixture.Ustaw("SubiektOddzial", "1");
            ProgramFixture.Ustaw("SubiektOdzialSymbol", "CENTRALA");
            ProgramFixture.Ustaw("SubiektMagazyn", "1");
            ProgramFixture.Ustaw("SubiektMagazynSymbol", "MAG");
            ProgramFixture.Ustaw("SubiektCeny", "1");
            ProgramFixture.Ustaw("programWybranyPrzeznaczenie", "Samochody");
            // An empty order-symbol setting is set explicitly, so a value left over from another
            // test collection does not change how order numbers are built.
            ProgramFixture.Ustaw("ProgramSymbolZlec", "");
        }

        /// <summary>
        /// Writes back every recorded setting and switches sqlProgram to the standalone mode.
        /// Settings that the constructor did not record, because they are not writable, are left as
        /// they are.
        /// </summary>
        public void Dispose()
        {
            var domyslne = ustawienia.GetProperty("Default").GetValue(null);
            foreach (var p in przed) p.Key.SetValue(domyslne, p.Value);
            Program.AppSettingManager.SetApplicattionSettingActual("sqlProgram", "Tryb samodzielny ValraNex");
        }

        /// <summary>
        /// Runs a statement through the shared fixture connection.
        /// </summary>
        static void W(string sql) { ProgramFixture.Wykonaj(sql); }

        /// <summary>
        /// Runs a query and returns its result as a DataTable.
        /// </summary>
        static DataTable Z(string sql) { return ProgramFixture.Zapytanie(sql); }

        // kontrahent nexo: firma z adresem głównym (tak, jak zapisuje go dodatek nexo)
        static int Klient(string nazwa)
        {
            // The same id becomes the key in all five tables, and "K"+id is the symbol that the
            // list pickers and the assertions search for.
            int id = ++licznik;
            // NazwaSkrocona holds the short name that lists and labels show, while Firmy below
            // holds the full name with " sp. z o.o." added.
            W("insert into [ModelDanychContainer].[Podmioty] (Id, Sygnatura_PelnaSygnatura, NazwaSkrocona, NIP) values (" + id + ", 'K" + id + "', '" + nazwa + "', '5260001246')");
            W("insert into [ModelDanychContainer].[Firmy] (Firma_Podmiot_Id, Nazwa) values (" + id + ", '" + nazwa + " sp. z o.o.')");
            W("insert into [ModelDanychContainer].[Adresy] (Id, TypAdresu_Id) values (" + id + ", 1)");
            W("insert into [ModelDanychContainer].[Adresy_AdresPodmiotu] (Id, Podmiot_Id) values (" + id + ", " + id + ")");
            // Every contractor gets this street and the postcode and town 30-001 Kraków; later
            // assertions expect "30-001 Kraków" in the town column.
            W("insert into [ModelDanychContainer].[AdresySzczegoly] (Adres_Id, Ulica, NrDomu, NrLokalu, KodPocztowy, Miejscowosc) values (" + id + ", 'Długa', '1', '', '30-001', 'Kraków')");
            return id;
        }

        // towar nexo w magazynie głównym i w cenniku, VAT 23%
        static int Towar(string nazwa, decimal netto, decimal stan)
        {
            // The symbol is "T"+id, and the id also keys the unit, price list and stock rows, so
            // tests can pick the item by tw_id or by symbol.
            int id = ++licznik;
            W("insert into [ModelDanychContainer].[Asortymenty] (Id, Symbol, Nazwa, Opis, Rodzaj_Id, StawkaVatSprzedaz_Id) values (" + id + ", 'T" + id + "', '" + nazwa + "', '', 2, 1)");
            W("insert into [ModelDanychContainer].[JednostkiMiarAsortymentow] (Id, Asortyment_Id, JednostkaMiary_Id, AsortymentPodstawowej_Id, AsortymentSprzedazy_Id) values (" + id + ", " + id + ", 1, " + id + ", " + id + ")");
            // The gross price is net times 1.23, so netto 100 gives CenaBrutto 123.00.
            W("insert into [ModelDanychContainer].[PozycjeCennika] (Id, Cennik_Id, Asortyment_Id, CenaNetto, CenaBrutto, CenaBazowa, CenaKalkulacyjna) values (" + id + ", 1, " + id + ", " + netto + ", " + netto * 1.23m + ", " + netto + ", 0)");
            // stan becomes the available quantity in warehouse 1, and nothing is reserved at the
            // start.
            W("insert into [ModelDanychContainer].[StanyMagazynowe] (Id, Asortyment_Id, Magazyn_Id, IloscDostepna, IloscZarezerwowanaIlosciowo) values (" + id + ", " + id + ", 1, " + stan + ", 0)");
            return id;
        }

        // własna firma w nexo nie ma jeszcze NIP (pierwsze uruchomienie nexo): sprawdzenie licencji nie znajduje dla niej licencji,
        // program działa jako demo, a przy większej liczbie zleceń niż pozwala demo odmawia pracy zakładki SerwisGT
        [Fact]
        public void ProgramStartujeLogujeSieIDzialaJakoDemo()
        {
            // The order count checked against demo mode is built from these rows, so each one uses
            // the same purpose (Samochody) and program (SerwisGT) as the constructor's settings.
            ProgramFixture.Ustaw("programWybrany", "SerwisGT");
            // Sixteen orders are inserted so that the count goes past what demo mode allows, which
            // the expected message below confirms.
            for (int i = 0; i < 16; i++)
                W("insert into zenvodor_wyp_SerZlecenia (zl_id, zl_przeznaczenie, zl_program, zl_dokid, zl_doknrpelny) values (" + (++licznik) + ", 'Samochody', 'SerwisGT', '', '')");
            string tytul = null;
            // Starts as true, so the final assertion fails if the panel state is never read.
            bool panel = true;
            // The handler answers the login window by clicking its login button; every message box
            // shown while the form was open is returned in komunikaty.
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                var form = ProgramFixture.Pokaz(new Program.Form1());
                tytul = form.Text;
                panel = ProgramFixture.Pole<Panel>(form, "panelSerwis").Enabled;
                form.Close();
            }, ProgramFixture.Obsluz<Program.logowanie>(okno => ProgramFixture.Klik(okno, "btZaloguj")));
            Console.WriteLine(string.Join("\n", komunikaty));
            Assert.Contains(" - DEMO", tytul);
            // The licence check writes the company NIP it found into the SubiektNIP setting, and
            // the test compares it with the expected value.
            Assert.Equal("9991478523", ProgramFixture.Ustawienie("SubiektNIP"));
            Assert.Contains(komunikaty, k => k.StartsWith("Przekroczono ilość Dokumentów.\r\nPracujesz w trybie DEMO"));
            Assert.False(panel);
        }

        // nowe zlecenie serwisowe tak, jak otwiera je zakładka SerwisGT, klient i towary wybrane z list nexo; zwraca jego id
        static string Zlecenie(int klient, params int[] towary)
        {
            string zlId = null;
            // Queue of items still to add. A Towary picker selects the item at its head, and the
            // TowarWstaw quantity dialog removes it, so the next picker moves on to the next item.
            var wstaw = new Queue<int>(towary);
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                var z = ProgramFixture.Pokaz(new Program.Zlecenie());
                ProgramFixture.Klik(z, "btOdbiorca");
                // One click per item, and each click opens a Towary picker and then a TowarWstaw
                // dialog, both answered by the handler below.
                foreach (int t in towary) ProgramFixture.Klik(z, "btTowarDodaj");
                ProgramFixture.Klik(z, "btZapisz");
                // A null return means the order window did not close with OK, for example because
                // saving failed.
                zlId = z.DialogResult == DialogResult.OK ? z.zl_id : null;
                z.Dispose();
            }, f => ProgramFixture.Wybierz<Program.kontrahenci>("Symbol", "K" + klient)(f)
                || wstaw.Count > 0 && ProgramFixture.Wybierz<Program.Towary>("tw_id", wstaw.Peek().ToString())(f)
                || f is Program.TowarWstaw w && wstaw.Dequeue() > 0 && Zatwierdz(w));
            Console.WriteLine(string.Join("\n", komunikaty));
            return zlId;
        }

        /// <summary>
        /// Returns true at once so the handler chain stops there. BeginInvoke posts the quantity
        /// and save step to the dialog's message queue, so it runs after the handler has returned
        /// rather than inside it.
        /// </summary>
        static bool Zatwierdz(Program.TowarWstaw w)
        {
            w.BeginInvoke(new Action(() =>
            {
                // Every item added through this dialog gets quantity 2, which the "×2" in the
                // document assertions relies on.
                w.ilosc.Value = 2;
                ProgramFixture.Klik(w, "btZapisz");
            }));
            return true;
        }

        // lista zleceń zakładki SerwisGT (lub Optyk) ustawiona na zleceniu, naciśnięty `przycisk` zakładki (lub kliknięta pozycja
        // menu zlecenia pod prawym przyciskiem); zwraca wiersz odświeżonej listy
        static DataRow ZListy(string zlId, string przycisk, bool optyk = false)
        {
            // The list row is read after the refresh, so it holds what the action wrote, such as
            // the document number or notes.
            DataRow wiersz = null;
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                var f = ProgramFixture.ListaZlecen(zlId, optyk);
                var dgv = ProgramFixture.Pole<DataGridView>(f, optyk ? "dgvOptyk" : "dgvSerwisGt");
                dgv.CurrentCell = ProgramFixture.Wiersz(dgv, "zl_id", zlId).Cells["Numer"];
                // A name ending in "_Click" is treated as an event handler of the form and called
                // directly. Any other name is looked up as an item of the order's context menu.
                if (przycisk.EndsWith("_Click")) ProgramFixture.Wywolaj(f, przycisk, null, EventArgs.Empty);
                else
                {
                    // prawy przycisk myszy na wierszu tak, jak podaje go Mono (WM_RBUTTONDOWN, WM_RBUTTONUP), i pozycja menu, które otworzył
                    var komorka = dgv.GetCellDisplayRectangle(dgv.CurrentCell.ColumnIndex, dgv.CurrentCell.RowIndex, false);
                    // The lParam of each message packs y into the high 16 bits and x into the low
                    // 16, five pixels inside the cell; with a cell at X=40, Y=22 this gives
                    // (27<<16)|45 = 1769517. The + is applied before the <<.
                    foreach (int m in new[] { 0x204, 0x205 })
                        typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(dgv, new object[] { Message.Create(dgv.Handle, m, (IntPtr)2, (IntPtr)((komorka.Y + 5 << 16) | (komorka.X + 5))) });
                    var menu = ProgramFixture.Pole<ContextMenuStrip>(f, "contextMenuStrip1");
                    // The test stops with this message if the right click did not open the menu,
                    // since PerformClick on a closed menu would prove nothing.
                    Assert.True(menu.Visible, "menu zlecenia nie otworzyło się");
                    menu.Items[przycisk].PerformClick();
                }
                // Reloads the list for this order, so the row reflects what the action saved.
                ProgramFixture.Wywolaj(f, optyk ? "TabelaOptykZlecenia" : "TabelaSerwisZlecenia", zlId);
                wiersz = ((DataRowView)ProgramFixture.Wiersz(dgv, "zl_id", zlId).DataBoundItem).Row;
                f.Dispose();
            });
            Console.WriteLine(string.Join("\n", komunikaty));
            return wiersz;
        }

        // dokument nexo zapisany przez dodatek dla zdarzenia zlecenia: "Symbol|numer|pozycje (towar×ilość)"
        static string Dokument(string podtytul)
        {
            var d = Z("select Id, Symbol, NumerWewnetrzny_PelnaSygnatura from [ModelDanychContainer].[Dokumenty] where Podtytul='" + podtytul + "'");
            // When there is not exactly one match, a text such as "0 dokumentów" is returned
            // instead of throwing. The regex assertions then fail with a readable value, and the
            // reservation test checks this text directly.
            if (d.Rows.Count != 1) return d.Rows.Count + " dokumentów";
            var poz = Z("select AsortymentAktualnyId, Ilosc from [ModelDanychContainer].[PozycjeDokumentu] where Dokument_Id=" + d.Rows[0]["Id"] + " order by Lp");
            // Positions are in Lp order, and each one is written as item id×quantity with no
            // decimals; for example a quantity of 2.0000 gives "T-id×2".
            return d.Rows[0]["Symbol"] + "|" + d.Rows[0]["NumerWewnetrzny_PelnaSygnatura"] + "|" + string.Join(",", poz.Rows.Cast<DataRow>().Select(r => r[0] + "×" + Convert.ToDecimal(r[1]).ToString("0")));
        }

        /// <summary>
        /// Invoice from a SerwisGT order: the FS number written to the external database has to
        /// appear both in the list's Dokument column and in zl_doknrpelny.
        /// </summary>
        [Fact]
        public void FakturaZeZleceniaSerwisowegoWystawionaWNexo()
        {
            ProgramFixture.Ustaw("programWybrany", "SerwisGT");
            int towar = Towar("Klocki hamulcowe", 100m, 10);
            string zlId = Zlecenie(Klient("Auto Nowak"), towar);
            DataRow wiersz = ZListy(zlId, "ribbonButton33_Click");
            string dokument = Dokument("Zlecenie: " + zlId);
            // The expected number looks like "FS 12/2024": digits, a slash and four digits.
            Assert.Matches("^FS\\|FS \\d+/\\d{4}\\|" + towar + "×2$", dokument);
            string numer = dokument.Split('|')[1];
            Assert.Equal(numer, wiersz["Dokument"].ToString());
            Assert.Equal(numer, Z("select zl_doknrpelny from zenvodor_wyp_SerZlecenia where zl_id=" + zlId).Rows[0][0].ToString());
        }

        /// <summary>
        /// Same flow for an Optyk order, which uses the Optyk grid and refresh method; the document
        /// is a receipt (PA).
        /// </summary>
        [Fact]
        public void ParagonZeZleceniaOptykaWystawionyWNexo()
        {
            ProgramFixture.Ustaw("programWybrany", "Optyk");
            int towar = Towar("Soczewka", 80m, 4);
            string zlId = Zlecenie(Klient("Jan Optyk"), towar);
            DataRow wiersz = ZListy(zlId, "ribbonButton86_Click", true);
            string dokument = Dokument("Zlecenie: " + zlId);
            Assert.Matches("^PA\\|PA \\d+/\\d{4}\\|" + towar + "×2$", dokument);
            Assert.Equal(dokument.Split('|')[1], wiersz["Dokument"].ToString());
        }

        // "Wypisz RW" i "Wypisz WZv" z menu zlecenia: dokument magazynowy zapisany w nexo staje się dokumentem zlecenia
        [Theory]
        [InlineData("wypiszRWZeZleceniaToolStripMenuItem_Click", "RW")]
        [InlineData("wypiszWZvZeZleceniaToolStripMenuItem_Click", "WZ")]
        public void DokumentMagazynowyZeZleceniaPowiazanyZeZleceniem(string menu, string symbol)
        {
            // Both menu items are expected to give one document of the given symbol, with the
            // order's item at quantity 2, and its number in the order's Dokument column.
            ProgramFixture.Ustaw("programWybrany", "SerwisGT");
            int towar = Towar("Olej 5W30", 30m, 20);
            string zlId = Zlecenie(Klient("Firma " + symbol), towar);
            DataRow wiersz = ZListy(zlId, menu);
            string dokument = Dokument("Zlecenie: " + zlId);
            Assert.Matches("^" + symbol + "\\|" + symbol + " \\d+/\\d{4}\\|" + towar + "×2$", dokument);
            Assert.Equal(dokument.Split('|')[1], wiersz["Dokument"].ToString());
        }

        // "RW niepowiązane" wydaje towary zlecenia bez zamykania go: numer RW trafia na początek uwag zlecenia
        [Fact]
        public void RwNiepowiazaneZapisaneWUwagachZlecenia()
        {
            ProgramFixture.Ustaw("programWybrany", "SerwisGT");
            int towar = Towar("Żarówka H7", 12m, 50);
            string zlId = Zlecenie(Klient("Auto Serwis"), towar);
            DataRow wiersz = ZListy(zlId, "wypiszRWNiepowiazaneToolStripMenuItem_Click");
            // A document not linked to the order is found through the order's full number in its
            // subtitle ("Do zlecenia: "), and not through the order id.
            string nr = Z("select zl_nrpelny from zenvodor_wyp_SerZlecenia where zl_id=" + zlId).Rows[0][0].ToString();
            string dokument = Dokument("Do zlecenia: " + nr);
            Assert.Matches("^RW\\|RW \\d+/\\d{4}\\|" + towar + "×2$", dokument);
            Assert.StartsWith(dokument.Split('|')[1] + "\r\n", wiersz["Uwagi"].ToString());
            // The Dokument column stays empty, because the RW is only noted in the order's
            // remarks.
            Assert.Equal("", wiersz["Dokument"].ToString());
        }

        // materiał zużyty w zleceniu (dla pozycji `dla` w produkcji), tak, jak zapisuje go okno zlecenia, VAT 23%
        static void Material(string zlId, int towar, decimal ilosc, decimal netto, string dla)
        {
            // Prices are written with the invariant culture so that SQL receives a decimal point.
            // Unit gross is net × 1.23, and the value columns multiply by ilosc; for 55 × 3 that
            // gives net 165 and gross 202.95.
            string n = netto.ToString(System.Globalization.CultureInfo.InvariantCulture), b = (netto * 1.23m).ToString(System.Globalization.CultureInfo.InvariantCulture);
            string wn = (netto * ilosc).ToString(System.Globalization.CultureInfo.InvariantCulture), wb = (netto * 1.23m * ilosc).ToString(System.Globalization.CultureInfo.InvariantCulture);
            // dla is placed into the SQL as raw text: "null" for a material not tied to any
            // position, or a position id for production.
            W("insert into zenvodor_wyp_SerZleceniaPozycjeMaterial (zlp_id, zlp_zlid, zlp_lp, zlp_twid, zlp_rodzaj, zlp_ilosc, zlp_cenaNetto, zlp_vat, zlp_cenaBrutto, zlp_rabat, zlp_cenaNettoPo, zlp_cenaBruttoPo,"
                + " zlp_wartoscNetto, zlp_wartoscBrutto, zlp_kosztNetto, zlp_vatid, zlp_materialDlaZlpId, zlp_status, zlp_materialMag) values (" + (++licznik) + ", " + zlId + ", 1, " + towar + ", 'T', "
                + ilosc + ", " + n + ", 1.23, " + b + ", 0, " + n + ", " + b + ", " + wn + ", " + wb + ", " + n + ", 1000, " + dla + ", '', '')");
        }

        // "RW na materiały" wydaje materiały zużyte w zleceniu (nie towary sprzedawane)
        [Fact]
        public void RwNaMaterialyZMaterialowZlecenia()
        {
            ProgramFixture.Ustaw("programWybrany", "SerwisGT");
            // The service has no stock and only the material has, so the document has to contain
            // only the material line.
            int towar = Towar("Usługa lakiernicza", 300m, 0), material = Towar("Lakier", 55m, 10);
            string zlId = Zlecenie(Klient("Lakiernia"), towar);
            Material(zlId, material, 3, 55m, "null");
            DataRow wiersz = ZListy(zlId, "wypiszRWNaMateriałyToolStripMenuItem_Click");
            string nr = Z("select zl_nrpelny from zenvodor_wyp_SerZlecenia where zl_id=" + zlId).Rows[0][0].ToString();
            string dokument = Dokument("Do zlecenia: " + nr);
            // The RW holds the material with its quantity 3, not the sold service, and its number
            // goes into the remarks after the "(Materiały): " prefix.
            Assert.Matches("^RW\\|RW \\d+/\\d{4}\\|" + material + "×3$", dokument);
            Assert.StartsWith("(Materiały): " + dokument.Split('|')[1] + "\r\n", wiersz["Uwagi"].ToString());
        }

        // lista towarów (towary nexo) szukająca symbolu: komórka `kolumna` jego wiersza
        static string ZListyTowarow(string symbol, string kolumna)
        {
            string wartosc = null;
            ProgramFixture.NaWatkuOkien(() =>
            {
                // The search uses the symbol box and the list's "tabela" method, which is the same
                // path that ListaTowarow takes.
                var towary = ProgramFixture.Pokaz(new Program.Towary { tryb = "towary" });
                ProgramFixture.Pole<TextBox>(towary, "symbol").Text = symbol;
                ProgramFixture.Wywolaj(towary, "tabela", "");
                // If no row has this symbol, the ?. makes the whole expression null, and the
                // helper returns null.
                wartosc = ProgramFixture.Wiersz(ProgramFixture.Pole<DataGridView>(towary, "dgvKH"), "Symbol", symbol)?.Cells[kolumna].Value.ToString();
                towary.Close();
            });
            return wartosc;
        }

        // "Rezerwuj odrezerwuj towar" z menu zlecenia (w trybie nexo zamiast wyłączonego "Rezerwuj towar" zakładki SerwisGT):
        // zamówienie od klienta (ZK) w nexo rezerwuje towary zlecenia; kliknięte znów je zwalnia
        [Fact]
        public void RezerwacjaTowaruZamowieniemWNexoIJejUsuniecie()
        {
            ProgramFixture.Ustaw("programWybrany", "SerwisGT");
            int towar = Towar("Opona zimowa", 250m, 5);
            string zlId = Zlecenie(Klient("Opony Kraków"), towar);
            string nr = Z("select zl_nrpelny from zenvodor_wyp_SerZlecenia where zl_id=" + zlId).Rows[0][0].ToString();

            // The same context menu item is clicked twice: the first click reserves and the second
            // releases.
            DataRow wiersz = ZListy(zlId, "rezerwujOdrezerwujTowarToolStripMenuItem");
            string zk = Dokument("Do zlecenia: " + nr);
            Assert.Matches("^ZK\\|ZK \\d+/\\d{4}\\|" + towar + "×2$", zk);
            Assert.Equal("R", Z("select zl_rezerwacja from zenvodor_wyp_SerZlecenia where zl_id=" + zlId).Rows[0][0].ToString());
            Assert.StartsWith(zk.Split('|')[1] + "\r\n", wiersz["Uwagi"].ToString());
            // Stock is 5 and the ZK reserves the 2 ordered, so the column shows 5.000 on hand and
            // (3.000) available.
            Assert.Equal("5.000/(3.000)", ZListyTowarow("T" + towar, "Stan/(Dostępne)"));

            ZListy(zlId, "rezerwujOdrezerwujTowarToolStripMenuItem");
            // After the second click the ZK no longer exists, the reservation flag is empty, and
            // the full 5 is available again.
            Assert.Equal("0 dokumentów", Dokument("Do zlecenia: " + nr));
            Assert.Equal("", Z("select zl_rezerwacja from zenvodor_wyp_SerZlecenia where zl_id=" + zlId).Rows[0][0].ToString());
            Assert.Equal("5.000/(5.000)", ZListyTowarow("T" + towar, "Stan/(Dostępne)"));
        }

        // okno składników pozycji zlecenia produkcyjnego w trybie panelu (żadne okno programu tak go nie otwiera): RW wydaje
        // materiały z wybranego magazynu po koszcie dostawy, PW przyjmuje wyrób po tym koszcie
        [Fact]
        public void ProdukcjaRwIPwZOknaSkladnikow()
        {
            ProgramFixture.Ustaw("programWybrany", "SerwisGT");
            // The finished product starts with no stock, and the boards have 40 in stock at a list
            // price of 15.
            int wyrob = Towar("Regał", 200m, 0), deska = Towar("Deska", 15m, 40);
            // A delivery at 12.5 net makes the cost differ from the list price, so the check below
            // shows that the RW is costed from the delivery: 4 × 12.50 = 50,00.
            W("insert into [ModelDanychContainer].[Dostawy] (Id, Asortyment_Id, Magazyn_Id, Data, IloscPozostala, CenaNetto) values (" + deska + ", " + deska + ", 1, '2024-01-02', 40, 12.5)");
            string zlId = Zlecenie(Klient("Meble Sp"), wyrob);
            // The order's single item position, through which the boards are linked as its
            // material.
            string zlpId = Z("select zlp_id from zenvodor_wyp_SerZleceniaPozycje where zlp_zlid=" + zlId).Rows[0][0].ToString();
            Material(zlId, deska, 4, 15m, zlpId);
            string rw = null, pw = null;
            // The order is created under SerwisGT, and only after that is the program switched to
            // Produkcja for the components window.
            ProgramFixture.Ustaw("programWybrany", "Produkcja");
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                var okno = ProgramFixture.Pokaz(new Program.towarProdukcja { zlp_id = zlpId, panel = true });
                // Chooses warehouse MAG, the warehouse that the constructor's settings and the
                // seeded stock use.
                ProgramFixture.Pole<ComboBox>(okno, "cbMagazyn").Text = "MAG";
                ProgramFixture.Klik(okno, "btRw");
                rw = ProgramFixture.Pole<Label>(okno, "laRw").Text;
                ProgramFixture.Klik(okno, "btPw");
                pw = ProgramFixture.Pole<Label>(okno, "laPw").Text;
                okno.Dispose();
            });
            // No message box may appear at all during the RW and PW steps.
            Assert.Empty(komunikaty);
            Assert.Matches("^RW\\|RW \\d+/\\d{4}\\|" + deska + "×4$", Dokument("Zlecenie RWp: " + zlpId));
            // The product is received at quantity 2, the order position quantity set by Zatwierdz,
            // with the RW cost of 50,00 as its value.
            Assert.Matches("^PW\\|PW \\d+/\\d{4}\\|" + wyrob + "×2$", Dokument("Zlecenie PWp: " + zlpId));
            Assert.Matches("^RW \\d+/\\d{4} koszt: 50,00$", rw);
            Assert.Matches("^PW \\d+/\\d{4} wartość: 50,00$", pw);
        }

        // umowa najmu kontrahenta nexo (rezerwacja auta na 3 doby po 100 netto, VAT 23%) z pierwszym fakturowaniem;
        // zwraca id rezerwacji
        static string Umowa(int klient)
        {
            // One id serves as the vehicle, reservation, contract and invoicing keys, so the test
            // can look up umowyFv by the returned reservation id.
            int id = ++licznik;
            W("insert into zenvodor_wyp_pojazdy (poj_id, poj_Aktywny, poj_symbol, poj_nrrej, poj_marka, poj_model, poj_przeznaczenie) values (" + id + ", 1, 'P" + id + "', 'KR" + id + "', 'Skoda', 'Fabia', 'Samochody')");
            // Three days at 100 net with a 1.23 rate: totals of 300 net and 369 gross.
            W("insert into zenvodor_wyp__rezerwacje (rez_id, rez_nr, rez_nrpelny, rez_idOjca, rez_platnikid, rez_pojazd, rez_przeznaczenie, rez_godziny, rez_dni, rez_cenanetto, rez_cenabrutto, rez_rabat, rez_vat,"
                + " rez_wartoscNettoPoRazem, rez_wartoscBruttoPoRazem, rez_licznikStart, rez_licznikStop, rez_limit, rez_limitcenabrutto, rez_paliwoZuzyte, rez_paliwoCena, rez_wyposazenieDolicz) values ("
                + id + ", " + id + ", 'R " + id + "', 0, " + klient + ", " + id + ", 'Samochody', 0, 3, 100, 123, 0, 1.23, 300, 369, 1000, 1200, 0, 0, 0, 0, '')");
            W("insert into zenvodor_wyp_umowy (umo_id, umo_idRez, umo_idKh, umo_nr, umo_nrpelny, umo_nrroz, umo_dataUmowy) values (" + id + ", " + id + ", " + klient + ", " + id + ", 'U " + id + "', '', getdate())");
            // The invoicing row has no document id yet; issuing the invoice is expected to fill
            // umof_idfv.
            W("insert into zenvodor_wyp_umowyFv (umof_id, umof_idumo, umof_FVdata) values (" + id + ", " + id + ", getdate())");
            return id.ToString();
        }

        // "Wypisz FV" / "Wypisz PA" z listy umów: faktura lub paragon nexo za najem, powiązane z fakturowaniem umowy,
        // widoczne w kolumnie "nr fv" listy
        [Theory]
        [InlineData("tbtWypiszFV", "FS")]
        [InlineData("tbtWypiszPA", "PA")]
        public void DokumentDoUmowyWystawionyWNexo(string przycisk, string symbol)
        {
            ProgramFixture.Ustaw("programWybrany", "Wypożyczalnia");
            string rezId = Umowa(Klient("Wynajem Sp"));
            string nrFv = null;
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                var lista = ProgramFixture.Pokaz(new Program.Umowy { tryb = "umowy", rezerwacjaId = rezId });
                // Selects the first contract row, which is the only one the reservation shows,
                // before the toolbar button acts on it.
                lista.dgvUmowy.CurrentCell = lista.dgvUmowy.Rows[0].Cells["Nr umowy"];
                ProgramFixture.Klik(lista, przycisk);
                // button3 is clicked before the "nr fv" cell is read, so the cell shows the number
                // the document was saved with.
                ProgramFixture.Klik(lista, "button3");
                nrFv = lista.dgvUmowy.Rows[0].Cells["nr fv"].Value.ToString();
                lista.Dispose();
            });
            Console.WriteLine(string.Join("\n", komunikaty));
            // The document is found through the id saved on the contract's invoicing row, so the
            // test also checks that the link exists.
            var dok = Z("select Symbol, NumerWewnetrzny_PelnaSygnatura, Wartosc_NettoPoRabacie from [ModelDanychContainer].[Dokumenty] where Id=(select umof_idfv from zenvodor_wyp_umowyFv where umof_id=" + rezId + ")");
            Assert.Equal(1, dok.Rows.Count);
            Assert.Equal(symbol, dok.Rows[0]["Symbol"]);
            // The net value equals the contract's 300 (3 × 100).
            Assert.Equal(300m, Convert.ToDecimal(dok.Rows[0]["Wartosc_NettoPoRabacie"]));
            Assert.Equal(dok.Rows[0]["NumerWewnetrzny_PelnaSygnatura"], nrFv);
        }

        // lista kontrahentów szukająca `szukaj`, naciśnięty `przycisk` jej paska przy pierwszym znalezionym wierszu (pola karty
        // podane), potem szukanie ponowne: "Symbol|Nazwa|Nazwa pełna|Ulica|Miejscowosc" jej wierszy
        static List<string> ListaKlientow(string szukaj, string przycisk, string pola)
        {
            var wiersze = new List<string>();
            // Karta runs inside the window thread's work, so standard input holds pola while the
            // button starts the add-in.
            var komunikaty = ProgramFixture.NaWatkuOkien(() => Karta(pola, () =>
            {
                var lista = ProgramFixture.Pokaz(new Program.kontrahenci { tryb = "klient" });
                ProgramFixture.Pole<TextBox>(lista, "symbol").Text = szukaj;
                // The first search fills the grid so that the button acts on the row that was
                // found. The rows are read after the button returns.
                ProgramFixture.Klik(lista, "button3");
                ProgramFixture.Klik(lista, przycisk);
                foreach (DataGridViewRow r in ProgramFixture.Pole<DataGridView>(lista, "dgvKH").Rows)
                    wiersze.Add(string.Join("|", new[] { "Symbol", "Nazwa", "Nazwa pełna", "Ulica", "Miejscowosc" }.Select(k => r.Cells[k].Value)));
                lista.Close();
            }));
            Console.WriteLine(string.Join("\n", komunikaty));
            return wiersze;
        }

        // "Dodaj" listy kontrahentów otwiera nową kartę kontrahenta w nexo: zapisany tam kontrahent jest na liście
        [Fact]
        public void KlientDodanyWNexoJestNaLiscie()
        {
            string symbol = "KN" + (++licznik);
            // The card takes one field per line. The expected list row joins street, house and
            // flat as "Lipowa 7/2" and postcode with town, and the NIP entered with dashes is
            // stored as digits only.
            var lista = ListaKlientow(symbol, "tBtDodaj", symbol + "\nBud-Mar\nBud-Mar Marek Nowak\n526-000-12-46\nLipowa\n7\n2\n31-100\nKraków\n600700800\nbiuro@example.com\n");
            Assert.Equal(new[] { symbol + "|Bud-Mar|Bud-Mar Marek Nowak|Lipowa 7/2|31-100 Kraków" }, lista);
            Assert.Equal("5260001246", Z("select NIP from [ModelDanychContainer].[Podmioty] where Sygnatura_PelnaSygnatura='" + symbol + "'").Rows[0][0].ToString());
        }

        // "Popraw" otwiera kartę kontrahenta w nexo: zmieniona nazwa i adres są na liście
        [Fact]
        public void KlientPoprawionyWNexoMaNoweDaneNaLiscie()
        {
            int klient = Klient("Stara Nazwa");
            // Empty lines leave fields as they were, as the expected row shows: the full name and
            // postcode stay, and with no flat number the street is just "Krótka 5".
            var lista = ListaKlientow("K" + klient, "tBtPopraw", "\nNowa Nazwa\n\n\nKrótka\n5\n");
            Assert.Equal(new[] { "K" + klient + "|Nowa Nazwa|Stara Nazwa sp. z o.o.|Krótka 5|30-001 Kraków" }, lista);
        }

        // lista towarów szukająca symbolu, naciśnięty `przycisk` jej paska (pola karty podane), potem szukanie ponowne:
        // "R|Symbol|Nazwa|JM|Netto|Brutto|VAT" wiersza tego symbolu
        static string ListaTowarow(string symbol, string przycisk, string pola)
        {
            string wiersz = null;
            var komunikaty = ProgramFixture.NaWatkuOkien(() => Karta(pola, () =>
            {
                var towary = ProgramFixture.Pokaz(new Program.Towary { tryb = "towary" });
                var dgv = ProgramFixture.Pole<DataGridView>(towary, "dgvKH");
                ProgramFixture.Pole<TextBox>(towary, "symbol").Text = symbol;
                ProgramFixture.Wywolaj(towary, "tabela", "");
                // An existing item is selected so that Popraw acts on it; when adding a new symbol
                // the list may be empty, and nothing is selected.
                if (dgv.Rows.Count > 0) dgv.CurrentCell = dgv.Rows[0].Cells["Symbol"];
                ProgramFixture.Klik(towary, przycisk);
                // Searches again after the card closes, so the row reflects what the add-in saved;
                // null is returned if the symbol is still not found.
                ProgramFixture.Wywolaj(towary, "tabela", "");
                var r = ProgramFixture.Wiersz(dgv, "Symbol", symbol);
                // Cells are formatted with the ProgramFixture.Polska culture, so amounts appear
                // with a decimal comma, such as 80,00.
                wiersz = r == null ? null : string.Join("|", new[] { "R", "Symbol", "Nazwa", "JM", "Netto", "Brutto", "VAT " }.Select(k => string.Format(ProgramFixture.Polska, "{0}", r.Cells[k].Value)));
                towary.Close();
            }));
            Console.WriteLine(string.Join("\n", komunikaty));
            return wiersz;
        }

        // "Dodaj usługę" listy towarów otwiera nową kartę usługi w nexo: zapisana tam usługa jest na liście w swojej cenie
        [Fact]
        public void UslugaDodanaWNexoJestNaLiscieTowarow()
        {
            string symbol = "US" + (++licznik);
            // Net 80 at 23% gives a gross of 98,40, and the first column shows U for a service,
            // while items seeded by Towar show T.
            Assert.Equal("U|" + symbol + "|Wymiana oleju|godz.|80,00|98,40|23", ListaTowarow(symbol, "tBtDodajU", symbol + "\nWymiana oleju\n\ngodz.\n23\n80\n"));
        }

        // "Popraw" otwiera kartę towaru w nexo: jego nowa nazwa, stawka VAT i cena są na liście
        [Fact]
        public void TowarPoprawionyWNexoMaNoweDaneNaLiscie()
        {
            int towar = Towar("Filtr powietrza", 40m, 3);
            // The empty first line keeps the symbol; the new rate 8 with net 50 gives a gross of
            // 54,00.
            Assert.Equal("T|T" + towar + "|Filtr powietrza MANN|szt.|50,00|54,00|8", ListaTowarow("T" + towar, "tBtPopraw", "\nFiltr powietrza MANN\n\n\n8\n50\n"));
        }

        /// <summary>
        /// Polls up to 100 times with 300 ms pauses, about 30 seconds at most, and gives up without
        /// an error, so the caller's assertion reports any timeout.
        /// </summary>
        static void Czekaj(Func<bool> warunek)
        {
            for (int i = 0; i < 100 && !warunek(); i++) System.Threading.Thread.Sleep(300);
        }

        // "Utrzymuj połączenie z NEXO": dodatek uruchomiony dla karty towaru zostaje otwarty; "Popraw" następnego towaru znajduje
        // go uruchomionym i kolejkuje zdarzenie dla tego komputera (symbol towaru jako id), które dodatek bierze z kolejki
        [Fact]
        public void OtwarteNexoBierzeZdarzenieZKolejki()
        {
            // With this setting the add-in stays running after a card is closed.
            ProgramFixture.Ustaw("SubiektUruchamianie", true);
            int pierwszy = Towar("Wycieraczka", 20m, 1), drugi = Towar("Akumulator", 300m, 1);
            Func<int, string> nazwa = id => Z("select Nazwa from [ModelDanychContainer].[Asortymenty] where Id=" + id).Rows[0][0].ToString();
            // The lines for both cards are fed into one stream, because the process that stays
            // running reads the second card's fields after the first card's.
            var komunikaty = ProgramFixture.NaWatkuOkien(() => Karta("\nWycieraczka Bosch\n\n\n\n\n\nAkumulator Varta\n\n\n\n\n", () =>
            {
                var towary = ProgramFixture.Pokaz(new Program.Towary { tryb = "towary" });
                var dgv = ProgramFixture.Pole<DataGridView>(towary, "dgvKH");
                ProgramFixture.Pole<TextBox>(towary, "symbol").Text = "T" + pierwszy;
                ProgramFixture.Wywolaj(towary, "tabela", "");
                dgv.CurrentCell = dgv.Rows[0].Cells["Symbol"];
                ProgramFixture.Klik(towary, "tBtPopraw");
                // Waits until the first edit is saved, so the add-in is already running when the
                // second Popraw is clicked and that click goes through the event queue.
                Czekaj(() => nazwa(pierwszy) == "Wycieraczka Bosch");
                ProgramFixture.Pole<TextBox>(towary, "symbol").Text = "T" + drugi;
                ProgramFixture.Wywolaj(towary, "tabela", "");
                dgv.CurrentCell = dgv.Rows[0].Cells["Symbol"];
                ProgramFixture.Klik(towary, "tBtPopraw");
                towary.Close();
            }));
            // Only the first launch shows the long-first-start text; the second Popraw shows just
            // the shorter message.
            Assert.Equal(new[] { "Pierwsze uruchomienie NEXO może trwać długo.\r\nKliknij OK gdy zakończysz pracę z NEXO", "Kliknij OK gdy zakończysz pracę z NEXO" }, komunikaty);
            Assert.Equal("Wycieraczka Bosch", nazwa(pierwszy));
            Czekaj(() => nazwa(drugi) == "Akumulator Varta");
            Assert.Equal("Akumulator Varta", nazwa(drugi));
            // The event table is empty, which means the running add-in took the queued event and
            // removed it.
            Assert.Equal(0, Z("select count(*) from zenvodor_wyp_nexoZdarzenia").Rows[0][0]);
        }

        // okno rezerwacji zakładki Wypożyczalnia: klient wybrany z listy nexo; otwarte ponownie pokazuje kontrahenta nexo
        [Fact]
        public void RezerwacjaBierzeKlientaZListyNexo()
        {
            ProgramFixture.Ustaw("programWybrany", "Wypożyczalnia");
            ProgramFixture.Ustaw("vatWypozyczalnia", "1"); // 23% z nexo, bo okno ustawień w tym trybie podaje stawki nexo
            int klient = Klient("Najemca Sp"), poj = ++licznik;
            W("insert into zenvodor_wyp_pojazdy (poj_id, poj_Aktywny, poj_symbol, poj_rodzaj, poj_nrrej, poj_marka, poj_model, poj_nadwozie, poj_pojemnosc, poj_dtprodukcja, poj_paliwo, poj_osob, poj_opis,"
                + " poj_cenanetto, poj_cenabrutto, poj_cenabruttoGodz, poj_cenaBruttoMiesiac, poj_kaucja, poj_zbiornik, poj_przeznaczenie, poj_aktywnyWyposazenie) values ("
                + poj + ", 1, 'P" + poj + "', 'Osobowy', 'KR" + poj + "', 'Skoda', 'Fabia', 'Hatchback', '1.2', '2019', 'Benzyna', 5, '', 100, 123, 20, 2000, 500, 45, 'Samochody', 0)");
            string pokazany = null;
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                // Set before the window is created, so the window thread formats and parses dates
                // and times in the Polish way.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pl-PL");
                var r = ProgramFixture.Pokaz(new Program.Rezerwacja { dodawanie = true, rez_pojID = poj.ToString() });
                ProgramFixture.Klik(r, "btOdbiorca");
                // A stay from 5 to 7 days ahead, both at 09.00, so the dates always lie in the
                // future.
                r.dtRezOd.Value = DateTime.Today.AddDays(5);
                r.dtKalOdG.Text = "09.00";
                r.dtRezDo.Value = DateTime.Today.AddDays(7);
                r.dtKalDoG.Text = "09.00";
                r.dtKalDoGOdbior.Text = "09.00";
                ProgramFixture.Klik(r, "btZapisz");
                r.Close();
            }, ProgramFixture.Wybierz<Program.kontrahenci>("Symbol", "K" + klient));
            Console.WriteLine(string.Join("\n", komunikaty));
            // Exactly one reservation must exist for this new vehicle, with the contractor picked
            // from the list as payer.
            var rez = Z("select rez_nr, rez_platnikid from zenvodor_wyp__rezerwacje where rez_pojazd=" + poj);
            Assert.Equal(1, rez.Rows.Count);
            Assert.Equal(klient.ToString(), rez.Rows[0]["rez_platnikid"].ToString());
            ProgramFixture.NaWatkuOkien(() =>
            {
                // Opening the reservation again by its number shows whether the window loads the
                // contractor's symbol, short name and postcode with town back from the external
                // tables.
                var r = ProgramFixture.Pokaz(new Program.Rezerwacja { dodawanie = false, rez_nr = rez.Rows[0]["rez_nr"].ToString() });
                pokazany = string.Join("|", new[] { "lbSymbol", "lbNazwa", "lbMiasto" }.Select(n => ProgramFixture.Pole<Label>(r, n).Text));
                r.Close();
            });
            Assert.Equal("K" + klient + "|Najemca Sp|30-001 Kraków", pokazany);
        }

        // wpis TimeZENVODOR klienta nexo otwarty do poprawy: okno pokazuje wpis i kontrahenta nexo
        [Fact]
        public void WizytaTimeZenvodorOtwartaZKlientemNexo()
        {
            int klient = Klient("Anna Nowak");
            W("insert into zenvodor_wyp_SerKalendarz (zlk_id, zlk_nr, zlk_przeznaczenie, zlk_stanowisko, zlk_start, zlk_stop, zlk_polowek, zlk_pojazd, zlk_status, zlk_rodzaj, zlk_platnikid, zlk_del, zlk_zgloszenieKlienta, zlk_typ, zlk_zlid, zlk_kR, zlk_kG, zlk_kB, zlk_trasa, zlk_data_wpisu) "
                + "select isnull(max(zlk_id),0)+1, isnull(max(zlk_nr),0)+1, 'Samochody', 2, 203103151000, 203103151200, 0, 0, '', '', " + klient + ", 0, 'Nexo " + klient + "', 'Wizyta', 0, 255, 255, 255, 0, getdate() from zenvodor_wyp_SerKalendarz");
            string id = Z("select zlk_id from zenvodor_wyp_SerKalendarz where zlk_zgloszenieKlienta='Nexo " + klient + "'").Rows[0][0].ToString(), pokazany = null;
            ProgramFixture.NaWatkuOkien(() =>
            {
                var t = ProgramFixture.Pokaz(new Program.TimeZENVODORWizytaAdd { dodawanie = false, rez_nr = id });
                pokazany = t.rZgloszenieKlienta.Text + "|" + t.lbNazwa.Text;
                t.Close();
            });
            // The window shows the request text and the contractor's short name, not the full
            // company name.
            Assert.Equal("Nexo " + klient + "|Anna Nowak", pokazany);
        }

        // zakładka Sprzedaż > "Faktura VAT" w uruchomionym programie: nabywca i towary (23 % i 8 %, symbole stawek nexo "23", "8")
        // wybrane z list nexo, Zapisz; faktura ma sumy obu pozycji, lista zakładki pokazuje ją z kontrahentem nexo
        [Fact]
        public void FakturaSprzedazyBierzeKlientaITowarZListNexo()
        {
            ProgramFixture.Ustaw("programWybrany", "Sprzedaż");
            int klient = Klient("Kupiec Sp"), towar = Towar("Kanister", 50m, 10), towar8 = Towar("Mleko", 50m, 10);
            // The second item gets another VAT rate id and a gross price of 54, so the invoice
            // mixes two rates on the same net price of 50.
            W("update [ModelDanychContainer].[Asortymenty] set StawkaVatSprzedaz_Id=2 where Id=" + towar8);
            W("update [ModelDanychContainer].[PozycjeCennika] set CenaBrutto=54 where Asortyment_Id=" + towar8);
            string dokId = null, klientNaLiscie = null;
            var wstaw = new Queue<int>(new[] { towar, towar8 });
            var zaloguj = ProgramFixture.Obsluz<Program.logowanie>(okno => ProgramFixture.Klik(okno, "btZaloguj"));
            // The invoice dialog records its dok_id first and then adds the contractor and two
            // items, each click being answered by the handlers below.
            var faktura = ProgramFixture.Obsluz<Program.fv>(okno =>
            {
                dokId = okno.dok_id;
                ProgramFixture.Klik(okno, "btOdbiorca");
                ProgramFixture.Klik(okno, "btTowarDodaj");
                ProgramFixture.Klik(okno, "btTowarDodaj");
                ProgramFixture.Klik(okno, "btZapisz");
            });
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                var form = ProgramFixture.Pokaz(new Program.Form1());
                var ribbon = ProgramFixture.Pole<Ribbon>(form, "ribbon1");
                ribbon.ActiveTab = ribbon.Tabs.Cast<RibbonTab>().First(t => t.Text == "Sprzedaż");
                // Processes pending messages so that the tab switch takes effect before the ribbon
                // button is clicked.
                Application.DoEvents();
                ProgramFixture.Klik(form, "ribbonButton47");
                klientNaLiscie = ProgramFixture.Wiersz(ProgramFixture.Pole<DataGridView>(form, "dgvSprzedazFV"), "dok_id", dokId)?.Cells["Klient"].Value.ToString();
                form.Close();
            }, f => zaloguj(f) || faktura(f)
                || ProgramFixture.Wybierz<Program.kontrahenci>("Symbol", "K" + klient)(f)
                || wstaw.Count > 0 && ProgramFixture.Wybierz<Program.Towary>("tw_id", wstaw.Peek().ToString())(f)
                || f is Program.TowarWstaw w && wstaw.Count > 0 && wstaw.Dequeue() > 0 && Zatwierdz(w));
            Console.WriteLine(string.Join("\n", komunikaty));
            Assert.Equal(klient.ToString(), Z("select dok_khid from zenvodor_wyp_dokumenty where dok_id=" + dokId).Rows[0][0].ToString());
            var poz = Z("select dokp_twid, dokp_ilosc, dokp_cenaNettoPo from zenvodor_wyp_dokumentyPozycje where dokp_dokid=" + dokId + " order by dokp_lp").Rows.Cast<DataRow>()
                .Select(r => r[0] + "|" + Convert.ToDecimal(r[1]).ToString("0") + "|" + Convert.ToDecimal(r[2]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
            Assert.Equal(new[] { towar + "|2|50.00", towar8 + "|2|50.00" }, poz);
            var dok = Z("select dok_wartoscNetto, dok_wartoscBrutto from zenvodor_wyp_dokumenty where dok_id=" + dokId);
            Assert.Equal(200m, Convert.ToDecimal(dok.Rows[0]["dok_wartoscNetto"]));
            // Net 2 × 50 + 2 × 50 = 200; gross 2 × 61.50 + 2 × 54 = 231.
            Assert.Equal(231m, Convert.ToDecimal(dok.Rows[0]["dok_wartoscBrutto"]));
            Assert.Equal("Kupiec Sp", klientNaLiscie);
        }

        /// <summary>
        /// Basic order flow: the order keeps the contractor id, and its one position holds the item
        /// id, quantity 2, net price 40.00 and the symbol T+id.
        /// </summary>
        [Fact]
        public void ZlecenieBierzeKlientaITowarZList()
        {
            ProgramFixture.Ustaw("programWybrany", "SerwisGT");
            int klient = Klient("Warsztat Kowalski"), towar = Towar("Filtr oleju", 40m, 5);
            string zlId = Zlecenie(klient, towar);
            Assert.NotNull(zlId);
            Assert.Equal(klient.ToString(), Z("select zl_khid from zenvodor_wyp_SerZlecenia where zl_id=" + zlId).Rows[0][0].ToString());
            var poz = Z("select zlp_twid, zlp_ilosc, zlp_cenaNetto, zlp_Symbol from zenvodor_wyp_SerZleceniaPozycje where zlp_zlid=" + zlId).Rows.Cast<DataRow>()
                .Select(r => r[0] + "|" + Convert.ToDecimal(r[1]).ToString("0") + "|" + Convert.ToDecimal(r[2]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + "|" + r[3]);
            Assert.Equal(new[] { towar + "|2|40.00|T" + towar }, poz);
        }
    }
}
