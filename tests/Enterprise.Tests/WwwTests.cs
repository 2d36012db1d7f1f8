/*
 * Tests the program's web features end to end: each test seeds rows in the producer's MySQL
 * databases through Www, or in the program's own database through ProgramFixture. It then drives
 * the main window or a dialog on the window thread via ProgramFixture.NaWatkuOkien and captures
 * tooltip text, grid rows or shown messages. The seeded rows are deleted in finally blocks, and
 * only after that do the assertions run. The constructor puts program settings into the demo state
 * through Ustaw, which remembers each setting's first value in bylo so Dispose can put it back
 * after every test. Znacznik stamps names and ids so that cleanup queries match only rows made by
 * this run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

namespace Enterprise.Tests
{
    // stubs/Ping odpowiada na ping programu (czyJestInternet) tak, jak host w internecie, póki trwają te testy; internetowe bazy
    // producenta to skrypty stubs/WebMySql w MariaDB, ich nazwy hostów wskazują ten komputer (.ci/run)
    public class PingFixture : IDisposable
    {
        /// <summary>
        /// Handle of the started stub process; Dispose uses its Id to send the signal.
        /// </summary>
        readonly Process ping;

        public PingFixture()
        {
            // Starts the "Ping" stub; it must be answering before any test runs, hence the wait
            // below.
            ping = Zaslepka.Uruchom("Ping");
            // Polls loopback up to 50 times, 200 ms apart (about 10 s at most), and stops as soon
            // as a reply reports a nonzero round-trip time. The loop treats zero as the stub not
            // answering yet, and after 50 tries it carries on without failing.
            for (int i = 0; i < 50 && new Ping().Send("127.0.0.1").RoundtripTime == 0; i++) Thread.Sleep(200);
        }

        /// <summary>
        /// Runs once, after every test of the class has finished, because the fixture is shared per
        /// class.
        /// </summary>
        public void Dispose()
        {
            // zatrzymany tak, jak prosi (SIGTERM): wraca systemowa odpowiedź na ping
            Process.Start("kill", ping.Id.ToString()).WaitForExit();
            // Waits at most 5 s; the bool result is ignored, so a stub that doesn't exit doesn't
            // fail the run.
            ping.WaitForExit(5000);
        }
    }

    // stubs/Ftp jako serwer FTP producenta files.example (zdjęcia floty z synchronizacji www) na porcie 21, pliki w katalogu Katalog
    public class FtpFixture : IDisposable
    {
        /// <summary>
        /// Local directory the FTP stub serves; tests build expected photo paths under its "foto"
        /// subfolder.
        /// </summary>
        public readonly string Katalog = Path.Combine(Path.GetTempPath(), "ftp_www");
        /// <summary>
        /// Stub process kept so Dispose can end it.
        /// </summary>
        readonly Process ftp;

        public FtpFixture()
        {
            // The directory is wrapped in quotes so a temp path containing spaces reaches the stub
            // as a single argument.
            ftp = Zaslepka.Uruchom("Ftp", "\"" + Katalog + "\"");
            // Blocks through Zaslepka.CzekajNaPort(21) before the fixture is handed to any test.
            Zaslepka.CzekajNaPort(21);
        }

        public void Dispose()
        {
            // Ends the stub outright and waits up to 5 s; the wait's result isn't checked.
            ftp.Kill();
            ftp.WaitForExit(5000);
        }
    }

    // Panele www producenta (bazy internetowe) z zadań samego programu, w stanie, w jakim program startuje: zalogowany
    // Administrator, wersja demo (Standard), tryb samodzielny; zadania za sprawdzeniem wersji PRO - odmową programu
    [Collection("Program")]
    public class WwwTests : IClassFixture<PingFixture>, IClassFixture<FtpFixture>, IDisposable
    {
        // konta programu, jak zapisują je jego parametry połączeń
        const string Serwis = "server=mysql.example;database=serwis_zlecenia;uid=DB_USER_PLACEHOLDER;password=DB_PASSWORD_PLACEHOLDER";
        /// <summary>
        /// Baza1072 holds the messenger, web visits and the on-line reservation buffer, while
        /// Serwis holds service requests and the synced vehicles and reservations.
        /// </summary>
        const string Baza1072 = "server=db.example;database=baza1072_serwis_zlecenia;uid=DB_USER;password=DB_PASSWORD";
        /// <summary>
        /// Database of producer notices read by powiadomieniaOnLine.
        /// </summary>
        const string Powiadomienia = "server=notifications.example;database=notifications_db;uid=notifications_user;password=PASSWORD_PLACEHOLDER";
        /// <summary>
        /// Database of the marketplace offers searched from the Towary window.
        /// </summary>
        const string Bazar = "server=db.example;database=example_db;uid=example_user;password=PASSWORD_PLACEHOLDER";

        /// <summary>
        /// Static, so it is computed once and shared by every test in the run. "HHmmssff" gives 8
        /// digits: 14:05:09.37 becomes "14050937". Tests take its first 6 digits (max 235959) as an
        /// offset, so ids built as 91000000, 92000000 or 93000000 plus that offset never overlap
        /// between tests.
        /// </summary>
        static readonly string Znacznik = DateTime.Now.ToString("HHmmssff");

        // ustawienia tak, jak zostawia je logowanie do programu bez licencji (Form1.licencjaSprawdzenie: wersja demo z abonamentem
        // do 2200-01-01, NIP demo, wersja Standard; logowanie: Administrator; zob. NexoTests.ProgramStartujeLogujeSieIDzialaJakoDemo);
        // po każdym teście wraca to, co było, jak i każde ustawienie zmienione przez Ustaw
        readonly Dictionary<string, object> bylo = new Dictionary<string, object>();
        /// <summary>
        /// Gives the tests the FTP stub's directory for checking uploaded photos.
        /// </summary>
        readonly FtpFixture ftp;

        /// <summary>
        /// xUnit creates a new instance for each test, so these settings are applied before every
        /// test and restored by Dispose after it. PingFixture is started by its IClassFixture
        /// declaration even though only FtpFixture is injected.
        /// </summary>
        public WwwTests(FtpFixture ftp)
        {
            this.ftp = ftp;
            // Date as a yyyyMMdd number stored as long.
            Ustaw("programAbonamentData", 22000101L);
            Ustaw("Demo", true);
            Ustaw("SubiektNIP", "9991478523");
            Ustaw("programStandard", true);
            Ustaw("programUzytkownikNazwiskoImie", "Administrator");
        }

        /// <summary>
        /// Changes a program setting and records the value to restore. Tests also call it from
        /// inside the window-thread lambdas, after the constructor has already run.
        /// </summary>
        void Ustaw(string nazwa, object wartosc)
        {
            // Only the first value per name is saved. For example, the messenger test sets
            // programWybrany to "SerwisGT" and later to "Optyk", yet Dispose still restores the
            // value from before the test, not "SerwisGT".
            if (!bylo.ContainsKey(nazwa)) bylo[nazwa] = ProgramFixture.Ustawienie(nazwa);
            ProgramFixture.Ustaw(nazwa, wartosc);
        }

        public void Dispose()
        {
            // Writes back every recorded setting, including the five the constructor set, whatever
            // the test's outcome.
            foreach (var u in bylo) ProgramFixture.Ustaw(u.Key, u.Value);
        }

        /// <summary>
        /// Runs one statement batch on a fresh connection and returns the first column of the first
        /// row, or null when there is no row. For the "insert ...; select last_insert_id()" batches
        /// below, the insert produces no rows, so the returned value is the new auto id.
        /// </summary>
        internal static object Www(string baza, string sql)
        {
            using (var c = new MySqlConnection(baza))
            {
                c.Open();
                return new MySqlCommand(sql, c).ExecuteScalar();
            }
        }

        // tekst dymka, który pokazuje toolTip11 okna
        internal static string Dymek(Program.Form1 form)
        {
            // Reads the ToolTip's non-public tooltip_window field and returns that control's Text.
            // The result depends on that runtime field name existing.
            return ProgramFixture.Pole<Control>(ProgramFixture.Pole<ToolTip>(form, "toolTip11"), "tooltip_window").Text;
        }

        // wiersz listy o danym id wybrany tak, jak klika go użytkownik
        static void Wybierz(DataGridView dgv, string kolumna, object id)
        {
            // Uses the first visible cell because WinForms refuses a hidden cell as CurrentCell.
            // Setting CurrentCell moves the selection the way a click does, so the form's
            // selection handlers run. The row is found by comparing the id as text, and a missing
            // row makes Cells throw.
            dgv.CurrentCell = ProgramFixture.Wiersz(dgv, kolumna, id.ToString()).Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        // SerwisGT, "Lewo serwis": kolumna po lewej zakładki, u góry lista wyborów, pod nią tabela wybranego; wybrane w niej
        // "Komunikator - nowe wiadomości": wiadomość producenta do wszystkich; dymek startu liczy ją tam, skąd czyta panel,
        // a zegar komunikatora liczy znów wiadomość, która przyszła po starcie; ta sama wiadomość w kolumnie Optyka, która czyta
        // komunikator pod drugą nazwą bazy (serwis_zlecenia); jej "Wizyty z www - NOWE" to opcja wersji PRO
        [Fact]
        public void KomunikatorPokazujeWiadomoscProducenta()
        {
            // The stamp makes the subject unique. The second message reuses it with " 2" appended,
            // and cleanup removes both with a like pattern.
            string temat = "Temat " + Znacznik;
            // Addressed to '(Wszyscy)' and left unread (wia_odczyt 0), so both the startup count
            // and the panel should pick it up.
            string wiadomosc = "insert into zl_komunikator (wia_data, wia_czas, wia_od, wia_do, wia_temat, wia_tresc, wia_odczyt, wia_klient) values (curdate(), curtime(), 'ValraNex', '(Wszyscy)', '" + temat + "', 'Nowa wersja', 0, '!valranex!')";
            // Inserted before the window opens, so the startup count should see exactly one new
            // message.
            Www(Baza1072, wiadomosc);
            Ustaw("programWybrany", "SerwisGT");
            var panel = new List<string>();
            var panelOptyk = new List<string>();
            // Results are collected inside the window-thread lambda and asserted only after the
            // finally block, so a failing assertion can't leave web rows behind.
            string dymek = null, dymekZegara = null, dymekWizyt = null;
            // Starts non-null, so Assert.Null passes only if the grid's DataSource really was read
            // as null; if the lambda stops earlier, "" stays and the test fails.
            object wizyty = "";
            bool wKolumnie = false;
            try
            {
                ProgramFixture.NaWatkuOkien(() =>
                {
                    var form = ProgramFixture.OknoGlowne();
                    // The left column is opened before its combo box and grid are used.
                    ProgramFixture.Klik(form, "minLewoSerwis");
                    var lista = ProgramFixture.Pole<ComboBox>(form, "cbLewaSerwis");
                    var dgv = ProgramFixture.Pole<DataGridView>(form, "dgvSerwisGtLewa2");
                    var kolumna = ProgramFixture.Pole<Panel>(form, "panelLewaSerwis0");
                    // Control.Contains searches all descendants, so the combo box and the grid may
                    // sit at any depth inside panelLewaSerwis0. However, that panel must be a
                    // direct child of panelSerwis.
                    wKolumnie = kolumna.Parent == ProgramFixture.Pole<Panel>(form, "panelSerwis") && kolumna.Contains(lista) && kolumna.Contains(dgv);
                    // The grid is read right after this assignment, so the selection handler must
                    // fill it synchronously.
                    lista.SelectedItem = "Komunikator - nowe wiadomości";
                    foreach (DataGridViewRow w in dgv.Rows)
                        panel.Add(w.Cells["wia_temat"].Value.ToString());
                    // Invoked by reflection the way startup runs it; the tooltip should then
                    // report 1.
                    ProgramFixture.Wywolaj(form, "komunikatorNoweWiadomosci");
                    dymek = Dymek(form);
                    // A second unread message arrives after startup and should raise the timer's
                    // count to 2.
                    Www(Baza1072, wiadomosc.Replace(temat, temat + " 2"));
                    // Calls the protected Timer.OnTick directly, which raises Tick synchronously
                    // on this thread instead of waiting for the interval.
                    typeof(System.Windows.Forms.Timer).GetMethod("OnTick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ProgramFixture.Pole<System.Windows.Forms.Timer>(form, "timerKomunikator"), new object[] { EventArgs.Empty });
                    dymekZegara = Dymek(form);
                    // Closes the serwis column before switching programWybrany to Optyk, so the
                    // Optyk column is opened with its own combo box and grid.
                    ProgramFixture.Klik(form, "minPrawoSerwis");
                    // bylo already holds the pre-test value from the earlier Ustaw, so this one
                    // changes only the current value.
                    Ustaw("programWybrany", "Optyk");
                    ProgramFixture.Klik(form, "minLewoOptyk");
                    var listaOptyk = ProgramFixture.Pole<ComboBox>(form, "cbLewaOptyk");
                    var dgvOptyk = ProgramFixture.Pole<DataGridView>(form, "dgvOptykLewa2");
                    listaOptyk.SelectedItem = "Komunikator - nowe wiadomości";
                    foreach (DataGridViewRow w in dgvOptyk.Rows)
                        panelOptyk.Add(w.Cells["wia_temat"].Value.ToString());
                    // The visit carries this install's web symbol and the test's subject as
                    // customer name, so the finally block can find and delete it.
                    Www(Baza1072, "insert into zl_wizyty (wi_wSymbol, wi_wStatus, wi_kNazwa) values ('" + SymbolWww() + "', 0, '" + temat + "')");
                    listaOptyk.SelectedItem = "Wizyty z www - NOWE";
                    // The Standard version should refuse this list and leave the grid without a
                    // data source.
                    wizyty = dgvOptyk.DataSource;
                    dymekWizyt = Dymek(form);
                    ProgramFixture.Klik(form, "minPrawoOptyk");
                    form.Dispose();
                });
            }
            finally
            {
                // The like pattern removes both the first message and the " 2" one.
                Www(Baza1072, "delete from zl_komunikator where wia_temat like '" + temat + "%'");
                Www(Baza1072, "delete from zl_wizyty where wi_kNazwa='" + temat + "'");
            }
            Assert.True(wKolumnie);
            Assert.Contains(temat, panel);
            Assert.Contains(temat, panelOptyk);
            // Exact match, including the leading CRLF the tooltip text starts with.
            Assert.Equal("\r\nNowe wiadomości: 1", dymek);
            Assert.Equal("\r\nNowe wiadomości: 2", dymekZegara);
            Assert.Null(wizyty);
            Assert.Equal("\r\nOpcja dostępna w wersji PRO", dymekWizyt);
        }

        // powiadomienie producenta ważne od dziś dla każdego programu: przy starcie staje się systemowym powiadomieniem programu
        [Fact]
        public void PowiadomienieProducentaTrafiaDoPowiadomienProgramu()
        {
            string tresc = "Przerwa techniczna " + Znacznik;
            // Valid-to is tomorrow's date as yyyyMMdd followed by "0000", which keeps the notice
            // valid through today. 'all' in program, NIP and mode targets every install.
            Www(Powiadomienia, "insert into zl_powiadomienia (pow_data, pow_wazneDo, pow_program, pow_nip, pow_tryb, pow_wiadomosc, pow_link) values ('"
                + DateTime.Today.ToString("yyyy-MM-dd") + "', " + DateTime.Today.AddDays(1).ToString("yyyyMMdd") + "0000, 'all', 'all', 'all', '" + tresc + "', '')");
            try
            {
                ProgramFixture.NaWatkuOkien(() =>
                {
                    var form = ProgramFixture.OknoGlowne();
                    // Runs the same fetch the program performs at startup, which copies the notice
                    // into the program's own table.
                    ProgramFixture.Wywolaj(form, "powiadomieniaOnLine");
                    form.Dispose();
                });
            }
            finally
            {
                // The producer's row is removed even if the window part throws.
                Www(Powiadomienia, "delete from zl_powiadomienia where pow_wiadomosc='" + tresc + "'");
            }
            // Read from the program's own database after the window thread has finished.
            var pow = ProgramFixture.Zapytanie("select pow_doktyp, pow_dodalNazwisko from zenvodor_wyp_powiadomienia where pow_wiadomosc='" + tresc + "'");
            ProgramFixture.Wykonaj("delete from zenvodor_wyp_powiadomienia where pow_wiadomosc='" + tresc + "'"); // panel powiadomień okna głównego zostaje taki, jak zastają go inne testy
            // Exactly one row, so the notice was copied once.
            Assert.Equal(1, pow.Rows.Count);
            Assert.Equal("Systemowa", pow.Rows[0]["pow_doktyp"]);
            Assert.Equal("ValraNex", pow.Rows[0]["pow_dodalNazwisko"]);
        }

        /// <summary>
        /// Builds the key that web rows use to point at this install: the SubiektNIP setting
        /// followed by ProgramSymbolZlec. The "" forces string concatenation of the two object
        /// values.
        /// </summary>
        static string SymbolWww()
        {
            return ProgramFixture.Ustawienie("SubiektNIP") + "" + ProgramFixture.Ustawienie("ProgramSymbolZlec");
        }

        // wizyta umówiona przez www: dymek startu liczy ją tam, skąd czyta panel; lewy panel z ich listą to opcja wersji PRO,
        // wersja Standard (demo) nie pokazuje żadnej
        [Fact]
        public void WizytaZWwwWDymkuAPanelWizytTylkoWWersjiPro()
        {
            // Unique customer name, used both to find the visit and to delete it.
            string klient = "Klient " + Znacznik;
            string wizyta = "insert into zl_wizyty (wi_wSymbol, wi_wStatus, wi_wData, wi_wGodzina, wi_kNazwa, wi_kTelefon, wi_wNrrej, wi_wUsterka) values ('"
                + SymbolWww() + "', 0, curdate(), '10:00', '" + klient + "', '600100200', 'KR12345', 'Stuki')";
            // Inserted before the window opens so the startup count sees it; expected "Nowe wizyty
            // z www: 1".
            Www(Baza1072, wizyta);
            Ustaw("programWybrany", "SerwisGT");
            string dymekStartu = null, dymekPanelu = null;
            // Non-null start value for the same reason as in the messenger test.
            object lista = "";
            try
            {
                ProgramFixture.NaWatkuOkien(() =>
                {
                    var form = ProgramFixture.OknoGlowne();
                    // Invokes the startup visit check by reflection; it sets the tooltip read
                    // next.
                    ProgramFixture.Wywolaj(form, "nowaWizytaInternet");
                    dymekStartu = Dymek(form);
                    // Choosing the list item is what should trigger the PRO check and replace the
                    // tooltip text.
                    ProgramFixture.Pole<ComboBox>(form, "cbLewaSerwis").SelectedItem = "Wizyty z www - NOWE";
                    lista = ProgramFixture.Pole<DataGridView>(form, "dgvSerwisGtLewa2").DataSource;
                    dymekPanelu = Dymek(form);
                    form.Dispose();
                });
            }
            finally
            {
                Www(Baza1072, "delete from zl_wizyty where wi_kNazwa='" + klient + "'");
            }
            Assert.Equal("\r\nNowe wizyty z www: 1", dymekStartu);
            // The Standard version leaves the grid without a data source.
            Assert.Null(lista);
            Assert.Equal("\r\nOpcja dostępna w wersji PRO", dymekPanelu);
        }

        // "Wczytaj" zgłoszeń serwisowych z www: wersja demo pomija sprawdzenie opłaty za usługę Zlecenia on-line
        // (zl_zgloszeniaFirmy, bez żadnego wiersza), zgłoszenie jest na liście; "Przeczytane" oznacza je na www i znika z listy
        [Fact]
        public void ZgloszenieOnLineWczytaneIOznaczonePrzeczytane()
        {
            // Unique requester name for this run.
            string nazwisko = "Zgłaszający " + Znacznik;
            // Status 0 and this install's symbol; the returned auto id is used for row lookup and
            // for cleanup.
            object id = Www(Serwis, "insert into zl_zgloszenia (zg_Data, zg_Nazwisko, zg_email, zg_telefon, zg_nip, zg_nazwa, zg_Kodpocztowy, zg_miasto, zg_ulica, zg_Nrrej, zg_Marka, zg_Model, zg_usterka, zg_uwagi, zg_AdresInny, zg_symbol, zg_status) values "
                + "(now(), '" + nazwisko + "', 'z@example.com', '600100300', '', '', '00-001', 'Warszawa', 'Polna 1', 'WX" + Znacznik + "', 'Skoda', 'Fabia', 'Stuki', '', '', '" + SymbolWww() + "', 0); select last_insert_id()");
            var naLiscie = new List<bool>();
            var pytania = new List<string>();
            object status;
            try
            {
                ProgramFixture.NaWatkuOkien(() =>
                {
                    var form = ProgramFixture.OknoGlowne();
                    var dgv = ProgramFixture.Pole<DataGridView>(form, "dgvZgloszeniaWww");
                    // Loads the requests from the web database into dgvZgloszeniaWww.
                    ProgramFixture.Klik(form, "btZglWczytaj");
                    // One bool records two conditions: the row is listed and the "Przeczytane"
                    // button is enabled.
                    naLiscie.Add(ProgramFixture.Wiersz(dgv, "zg_id", id.ToString()) != null && ProgramFixture.Pole<Button>(form, "btZglPrzeczytane").Enabled);
                    // The row is made current first, since marking works on the selected request.
                    Wybierz(dgv, "zg_id", id);
                    ProgramFixture.Klik(form, "btZglPrzeczytane");
                    naLiscie.Add(ProgramFixture.Wiersz(dgv, "zg_id", id.ToString()) != null);
                    form.Dispose();
                }, ProgramFixture.Odpowiedz(DialogResult.Yes, pytania));
            }
            finally
            {
                // Read in the finally block so the stored status is captured even if the window
                // part failed, then the row is deleted.
                status = Www(Serwis, "select zg_status from zl_zgloszenia where zg_id=" + id);
                Www(Serwis, "delete from zl_zgloszenia where zg_id=" + id);
            }
            // Listed before marking, gone after.
            Assert.Equal(new[] { true, false }, naLiscie);
            // Marking should set the web status to 1.
            Assert.Equal(1, Convert.ToInt32(status));
            Assert.Equal(new[] { "Czy oznaczyć jako przeczytane?" }, pytania);
        }

        // zgłoszenie z www bez e-maila: liczniki jego zleceń i klientów (po e-mailu lub telefonie) pomijają te z innym e-mailem
        [Fact]
        public void ZgloszenieOnLineBezEmailaNieLiczyCudzychZlecenIKlientow()
        {
            // Id is max+1 computed in the same statement, and isnull makes it 1 on an empty table.
            // The order uses another e-mail and phone 500100200.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_SerZlecenia (zl_id, zl_Email, zl_telefon) values ((select isnull(max(zl_id),0)+1 from zenvodor_wyp_SerZlecenia), 'inny@example.com', '500100200')");
            // A client with the same other e-mail and phone, under a stamped symbol.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp__kontrahenci (kh_id, kh_symbol, kh_email, kh_email2, kh_telefon, kh_telefon2, kh_zablokowany) values ((select isnull(max(kh_id),0)+1 from zenvodor_wyp__kontrahenci), 'INNY" + Znacznik + "', 'inny@example.com', '', '500100200', '', 0)");
            // Empty e-mail and phone "7" plus the stamp (for example 714050937), which differs
            // from the seeded 500100200. The seeded rows therefore share no contact value with
            // this request.
            object id = Www(Serwis, "insert into zl_zgloszenia (zg_Data, zg_Nazwisko, zg_email, zg_telefon, zg_nip, zg_nazwa, zg_Kodpocztowy, zg_miasto, zg_ulica, zg_Nrrej, zg_Marka, zg_Model, zg_usterka, zg_uwagi, zg_AdresInny, zg_symbol, zg_status) values "
                + "(now(), 'Bez e-maila " + Znacznik + "', '', '7" + Znacznik + "', '', '', '00-001', 'Warszawa', 'Polna 1', 'WY" + Znacznik + "', 'Skoda', 'Fabia', 'Stuki', '', '', '" + SymbolWww() + "', 0); select last_insert_id()");
            string liczniki = null;
            try
            {
                ProgramFixture.NaWatkuOkien(() =>
                {
                    var form = ProgramFixture.OknoGlowne();
                    ProgramFixture.Klik(form, "btZglWczytaj");
                    // Selecting the request fills the two counter labels read next.
                    Wybierz(ProgramFixture.Pole<DataGridView>(form, "dgvZgloszeniaWww"), "zg_id", id);
                    liczniki = ProgramFixture.Pole<Label>(form, "laZglZlecenia").Text + "|" + ProgramFixture.Pole<Label>(form, "laZglKlient").Text;
                    form.Dispose();
                });
            }
            finally
            {
                Www(Serwis, "delete from zl_zgloszenia where zg_id=" + id);
            }
            // Both counters must be zero despite the empty e-mail.
            Assert.Equal("Zleceń: 0|Klientów: 0", liczniki);
        }

        // Wypożyczalnia, "Wczytaj" rezerwacji on-line: rezerwacja z panelu www (panel wersji demo: NIP z "_demo") jest na liście;
        // "Odczytane" oznacza ją na www jako przeczytaną i znika z listy nowych
        [Fact]
        public void RezerwacjaOnLineWczytanaIOznaczonaPrzeczytana()
        {
            // Unique name for this reservation.
            string nazwa = "Rezerwujący " + Znacznik;
            // buf_nipId is the demo NIP with "_demo", and buf_oddzial is this install's symbol.
            // Start and stop are yyyyMMddHHmm text, and buf_odczytane 0 marks it unread.
            object id = Www(Baza1072, "insert into zl_pojazdyRezerwacjaBufor (buf_pojId, buf_czas, buf_start, buf_stop, buf_nipKh, buf_nazwa, buf_kod, buf_miasto, buf_adres, buf_uwagi, buf_email, buf_telefon, buf_nipId, buf_oddzial, buf_odczytane) values "
                + "(0, now(), '202701010900', '202701030900', '', '" + nazwa + "', '00-001', 'Warszawa', 'Polna 1', '', 'r@example.com', '600100400', '9991478523_demo', '" + ProgramFixture.Ustawienie("ProgramSymbolZlec") + "', 0); select last_insert_id()");
            var naLiscie = new List<bool>();
            var pytania = new List<string>();
            object odczytane;
            try
            {
                ProgramFixture.NaWatkuOkien(() =>
                {
                    var form = ProgramFixture.OknoGlowne();
                    var dgv = ProgramFixture.Pole<DataGridView>(form, "dgvWypOnline");
                    // Loads unread reservations into dgvWypOnline.
                    ProgramFixture.Klik(form, "btWypOnlineWczytaj");
                    naLiscie.Add(ProgramFixture.Wiersz(dgv, "buf_id", id.ToString()) != null);
                    // The reservation is made current before "Odczytane" is pressed, because
                    // marking works on the selected row.
                    Wybierz(dgv, "buf_id", id);
                    ProgramFixture.Klik(form, "btWypOnlineOdczytane");
                    naLiscie.Add(ProgramFixture.Wiersz(dgv, "buf_id", id.ToString()) != null);
                    form.Dispose();
                }, ProgramFixture.Odpowiedz(DialogResult.Yes, pytania));
            }
            finally
            {
                // Read in the finally block, then deleted; expected 1 once marked.
                odczytane = Www(Baza1072, "select buf_odczytane from zl_pojazdyRezerwacjaBufor where buf_id=" + id);
                Www(Baza1072, "delete from zl_pojazdyRezerwacjaBufor where buf_id=" + id);
            }
            Assert.Equal(new[] { true, false }, naLiscie);
            Assert.Equal(1, Convert.ToInt32(odczytane));
            // A different question text from the service request, and the only one asked.
            Assert.Equal(new[] { "Czy oznaczyć jako przeczytane bez dodawania?" }, pytania);
        }

        // rezerwacja pojazdu `poj` zapisana w swoim oknie, jak otwiera je lista: nowa (klient `poj` wybrany z listy klientów)
        // albo istniejąca nr `rezNr`; `praca` robi w oknie to, co użytkownik, przed Zapisz
        static void OknoRezerwacji(int poj, string rezNr, Action<Program.Rezerwacja> praca)
        {
            // Everything runs on the window thread. The second lambda receives the forms that open
            // while the window is working.
            ProgramFixture.NaWatkuOkien(() =>
            {
                // dodawanie is true only for a new reservation (no number given).
                var r = new Program.Rezerwacja { dodawanie = rezNr == null };
                // A new reservation is given the vehicle id; an existing one is loaded by its
                // number.
                if (rezNr == null) r.rez_pojID = poj.ToString(); else r.rez_nr = rezNr;
                ProgramFixture.Pokaz(r);
                praca(r);
                // Saves through the button handler, with null sender and args.
                ProgramFixture.Wywolaj(r, "btZapisz_Click", null, null);
                // Closes the window once it has been saved.
                r.Close();
            }, f =>
            {
                var lista = f as Program.kontrahenci;
                // Returns false for any form other than a client list that contains the row kh_id
                // equal to poj. Tests create that client with the same id as the vehicle.
                if (lista == null || ProgramFixture.Wiersz(lista.dgvKH, "kh_id", poj.ToString()) == null) return false;
                Wybierz(lista.dgvKH, "kh_id", poj);
                // Setting DialogResult on a form shown modally closes it and returns OK to the
                // caller.
                lista.DialogResult = DialogResult.OK;
                return true;
            });
        }

        // Wypożyczalnia, "Synchronizuj rezerwacje z www": rezerwacja zapisana przed ostatnią synchronizacją, potem poprawiona
        // w swoim oknie (zwrot godzinę później), trafia do panelu www (wersji demo: NIP z "_demo") z pojazdem i czasem od-do;
        // dymek podaje liczbę wysłanych
        [Fact]
        public void SynchronizacjaRezerwacjiWysylaPoprawionaNaWww()
        {
            // With the stamp "14050937", poj is 92000000 + 140509 = 92140509.
            int poj = 92000000 + int.Parse(Znacznik.Substring(0, 6));
            // The vehicle and a client share id poj, so OknoRezerwacji's list callback can pick
            // the client. The registration is "WR" + poj % 100000, for example "WR40509".
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_pojazdy (poj_id, poj_Aktywny, poj_symbol, poj_rodzaj, poj_nrrej, poj_marka, poj_model, poj_przeznaczenie, poj_cenanetto, poj_cenabrutto, poj_cenabruttoGodz, poj_cenaBruttoMiesiac, poj_kaucja, poj_zbiornik, poj_aktywnyWyposazenie) values ("
                + poj + ", 1, 'P" + poj + "', 'Osobowy', 'WR" + poj % 100000 + "', 'Skoda', 'Fabia', 'Samochody', 100, 123, 20, 2000, 500, 45, 0)"
                + "; insert into zenvodor_wyp__kontrahenci (kh_id, kh_symbol, kh_nazwa, kh_nazwapelna, kh_nip, kh_miasto, kh_telefon, kh_zablokowany) values ("
                + poj + ", 'K" + poj + "', 'Klient " + poj + "', 'Klient " + poj + "', '', 'Warszawa', '600100500', 0)");
            // stawka VAT wypożyczalni, jaką start programu czyta z tabeli ustawień
            Ustaw("vatWypozyczalnia", ProgramFixture.Zapytanie("select us_wartosc1 from zenvodor_wyp_ustawienia where us_id=90061").Rows[0][0].ToString());
            // 20 days ahead; pickup at 09.00 and return two days later at 09.00.
            DateTime od = DateTime.Today.AddDays(20);
            OknoRezerwacji(poj, null, r =>
            {
                // Opens the client list; the callback in OknoRezerwacji chooses client poj.
                ProgramFixture.Klik(r, "btOdbiorca");
                r.dtRezOd.Value = od;
                r.dtKalOdG.Text = "09.00";
                r.dtRezDo.Value = od.AddDays(2);
                r.dtKalDoG.Text = r.dtKalDoGOdbior.Text = "09.00";
            });
            // Takes the first reservation of this vehicle, which is the one just saved.
            DataRow rez = ProgramFixture.Zapytanie("select rez_id, rez_nr from zenvodor_wyp__rezerwacje where rez_pojazd=" + poj).Rows[0];
            // zapisana przed ostatnią synchronizacją
            ProgramFixture.Wykonaj("update zenvodor_wyp__rezerwacje set rez_poprawa='20200101' where rez_pojazd=" + poj + "; update zenvodor_wyp__Synchronizacja set syn_rezerwacje=getdate() where syn_id=1");
            // Reopens the saved reservation and moves the return hour to 10.00. The save is the
            // change the next sync must send.
            OknoRezerwacji(poj, rez["rez_nr"].ToString(), r => r.dtKalDoG.Text = "10.00");
            string naWww, dymek = null;
            try
            {
                ProgramFixture.NaWatkuOkien(() =>
                {
                    var form = ProgramFixture.OknoGlowne();
                    // The menu command runs the reservation sync and then sets the tooltip.
                    ProgramFixture.Klik(form, "synchronizyjRezerwacjeZWwwToolStripMenuItem");
                    dymek = Dymek(form);
                    form.Dispose();
                });
            }
            finally
            {
                // Convert.ToString turns a missing row (null) into "", so the assertion shows an
                // empty string instead of throwing.
                naWww = Convert.ToString(Www(Serwis, "select concat(rez_pojid, ' ', rez_start, ' ', rez_stop) from zl_pojazdyRezerwacja where rez_id=" + rez["rez_id"] + " and rez_nipId='9991478523_demo'"));
                Www(Serwis, "delete from zl_pojazdyRezerwacja where rez_id=" + rez["rez_id"] + " and rez_nipId='9991478523_demo'");
                // Removes positions (by reservation number), the reservation, the vehicle and the
                // client from the program's database.
                ProgramFixture.Wykonaj("delete from zenvodor_wyp__rezerwacjePozycje where rezp_rezid=" + rez["rez_nr"] + "; delete from zenvodor_wyp__rezerwacje where rez_pojazd=" + poj
                    + "; delete from zenvodor_wyp_pojazdy where poj_id=" + poj + "; delete from zenvodor_wyp__kontrahenci where kh_id=" + poj);
            }
            // Expected "poj start stop", with start at 0900 on od and stop at 1000 two days later,
            // after the edit.
            Assert.Equal(poj + " " + od.ToString("yyyyMMdd") + "0900 " + od.AddDays(2).ToString("yyyyMMdd") + "1000", naWww);
            // Exactly one record sent.
            Assert.Equal("Zaktualizowano lub dodano: 1 rekordów", dymek);
        }

        // Wypożyczalnia, karta pojazdu dodanego przed ostatnią synchronizacją, poprawiona i zapisana przy automatycznej
        // synchronizacji włączonej w Ustawieniach strony www: pojazd aktywny i publikowany na www trafia do panelu www (wersji
        // demo), jego zdjęcie na serwer FTP producenta
        [Fact]
        public void KartaPojazduZapisanaWysylaPojazdIZdjecieNaWww()
        {
            // Range 91000000 plus the stamp; the same id is used for the photo row.
            int poj = 91000000 + int.Parse(Znacznik.Substring(0, 6));
            // poj_poprawa 20200101 with syn_pojazdy set to now makes the vehicle older than the
            // last sync, so only the save in this test should make it due.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_pojazdy (poj_id, poj_Aktywny, poj_publikujWww, poj_symbol, poj_rodzaj, poj_nrrej, poj_marka, poj_model, poj_nadwozie, poj_pojemnosc, poj_dtprodukcja, poj_paliwo, poj_osob, poj_opis, poj_cenanetto, poj_cenabrutto, poj_cenabruttoGodz, poj_przeznaczenie, poj_poprawa)"
                + " values (" + poj + ", 1, 1, 'P" + poj + "', 'Osobowy', 'WW" + poj % 100000 + "', 'Skoda', 'Octavia', 'Kombi', '1.6', '2020', 'Diesel', 5, '', 200, 246, 30, 'Samochody', '20200101')"
                + "; update zenvodor_wyp__Synchronizacja set syn_pojazdy=getdate() where syn_id=1");
            byte[] jpg;
            // Builds a small 4×4 JPEG in memory to stand as the vehicle's photo.
            using (var obraz = new System.Drawing.Bitmap(4, 4))
            using (var m = new MemoryStream())
            {
                obraz.Save(m, System.Drawing.Imaging.ImageFormat.Jpeg);
                jpg = m.ToArray();
            }
            // Uses a direct SqlClient command so the image bytes go in as a parameter instead of
            // SQL text.
            using (var c = new System.Data.SqlClient.SqlConnection(ProgramFixture.Polaczenie))
            {
                c.Open();
                var cmd = new System.Data.SqlClient.SqlCommand("insert into zenvodor_wyp_pojazdyFoto (pojf_id, pojf_idpoj, pojf_rodzaj, pojf_nazwa, pojf_opis, pojf_plik, pojf_image, pojf_dodano, pojf_del) values ("
                    + poj + ", " + poj + ", 'poj', 'Przód', '', 'przod.jpg', @obraz, getdate(), 0)", c);
                cmd.Parameters.AddWithValue("@obraz", jpg);
                cmd.ExecuteNonQuery();
            }
            // Path where the photo should land under the FTP root, named after the demo NIP and
            // vehicle id.
            string zdjecie = Path.Combine(ftp.Katalog, "foto", "9991478523_demo_id" + poj + "_nr0.jpg");
            // Starts false, so the flag can be true at save time only through the checkbox saved
            // in ustawieniaWww.
            Ustaw("wypozyczalniaSynchronizacjaAutomat", false); // zmienia je okno Ustawień strony www, po teście wraca
            string naWww;
            List<string> komunikaty = null;
            try
            {
                // NaWatkuOkien returns the texts of messages shown during the lambda; none are
                // expected.
                komunikaty = ProgramFixture.NaWatkuOkien(() =>
                {
                    var ustawienia = ProgramFixture.Pokaz(new Program.ustawieniaWww());
                    ProgramFixture.Pole<CheckBox>(ustawienia, "chAutomat").Checked = true;
                    ProgramFixture.Klik(ustawienia, "btZapisz");
                    var karta = ProgramFixture.Pokaz(new Program.pojazdyAdd { dodawanie = false, id_pojazdu = poj.ToString() });
                    // The changed model gives the sync something new; the web row must show it.
                    karta.textModel.Text = "Octavia Combi";
                    ProgramFixture.Wywolaj(karta, "bt_zapisz_Click", null, null);
                    karta.Close();
                });
            }
            finally
            {
                // Read in the finally block under the demo NIP; "" if no row was sent.
                naWww = Convert.ToString(Www(Serwis, "select concat(poj_nrrej, ' ', poj_marka, ' ', poj_model) from zl_pojazdy where poj_id=" + poj + " and poj_nipId='9991478523_demo'"));
                Www(Serwis, "delete from zl_pojazdy where poj_id=" + poj);
                ProgramFixture.Wykonaj("delete from zenvodor_wyp_pojazdyFoto where pojf_id=" + poj + "; delete from zenvodor_wyp_pojazdy where poj_id=" + poj);
            }
            Assert.Empty(komunikaty);
            Assert.Equal("WW" + poj % 100000 + " Skoda Octavia Combi", naWww);
            // The uploaded photo must exist in the stub's directory; it is deleted once the
            // assertions pass.
            Assert.True(File.Exists(zdjecie));
            File.Delete(zdjecie);
        }

        // karta pojazdu ze zdjęciem zapisana przy automatycznej synchronizacji, gdy serwer FTP nie przyjmuje zdjęcia (w miejscu
        // pliku jest katalog): komunikat błędu, czas synchronizacji pojazdów zostaje, więc następna wyśle pojazd i zdjęcie znowu
        [Fact]
        public void ZdjecieNieprzyjetePrzezFtpZostajeDoSynchronizacji()
        {
            // Range 93000000 plus the stamp. syn_pojazdy is set 5 s in the past, so any rewrite
            // during the test yields a later value than przed.
            int poj = 93000000 + int.Parse(Znacznik.Substring(0, 6));
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_pojazdy (poj_id, poj_Aktywny, poj_publikujWww, poj_symbol, poj_rodzaj, poj_nrrej, poj_marka, poj_model, poj_cenanetto, poj_cenabrutto, poj_cenabruttoGodz, poj_przeznaczenie)"
                + " values (" + poj + ", 1, 1, 'P" + poj + "', 'Osobowy', 'WF" + poj % 100000 + "', 'Skoda', 'Superb', 200, 246, 30, 'Samochody')"
                + "; update zenvodor_wyp__Synchronizacja set syn_pojazdy=dateadd(second, -5, getdate()) where syn_id=1");
            // Same 4×4 JPEG photo as the previous test, inserted as a parameter.
            using (var obraz = new System.Drawing.Bitmap(4, 4))
            using (var m = new MemoryStream())
            using (var c = new System.Data.SqlClient.SqlConnection(ProgramFixture.Polaczenie))
            {
                obraz.Save(m, System.Drawing.Imaging.ImageFormat.Jpeg);
                c.Open();
                var cmd = new System.Data.SqlClient.SqlCommand("insert into zenvodor_wyp_pojazdyFoto (pojf_id, pojf_idpoj, pojf_rodzaj, pojf_nazwa, pojf_opis, pojf_plik, pojf_image, pojf_dodano, pojf_del) values ("
                    + poj + ", " + poj + ", 'poj', 'Przód', '', 'przod.jpg', @obraz, getdate(), 0)", c);
                cmd.Parameters.AddWithValue("@obraz", m.ToArray());
                cmd.ExecuteNonQuery();
            }
            string zdjecie = Path.Combine(ftp.Katalog, "foto", "9991478523_demo_id" + poj + "_nr0.jpg");
            // A directory at the exact photo path means the FTP upload under that name cannot
            // succeed.
            Directory.CreateDirectory(zdjecie);
            // Snapshot of the vehicle sync time before the save.
            object przed = ProgramFixture.Zapytanie("select syn_pojazdy from zenvodor_wyp__Synchronizacja where syn_id=1").Rows[0][0];
            // Automatic sync is switched on directly here, without the settings window.
            Ustaw("wypozyczalniaSynchronizacjaAutomat", true);
            List<string> komunikaty;
            try
            {
                komunikaty = ProgramFixture.NaWatkuOkien(() =>
                {
                    var karta = ProgramFixture.Pokaz(new Program.pojazdyAdd { dodawanie = false, id_pojazdu = poj.ToString() });
                    ProgramFixture.Wywolaj(karta, "bt_zapisz_Click", null, null);
                    karta.Close();
                });
            }
            finally
            {
                // Directory.Delete without recursion works because the directory stays empty.
                Directory.Delete(zdjecie);
                Www(Serwis, "delete from zl_pojazdy where poj_id=" + poj);
                ProgramFixture.Wykonaj("delete from zenvodor_wyp_pojazdyFoto where pojf_id=" + poj + "; delete from zenvodor_wyp_pojazdy where poj_id=" + poj);
            }
            // At least one shown message must start with this upload error prefix.
            Assert.Contains(komunikaty, k => k.StartsWith("Błąd 02 wysyłania na www: "));
            // The sync time must be unchanged, so the next sync still treats the vehicle as due.
            Assert.Equal(przed, ProgramFixture.Zapytanie("select syn_pojazdy from zenvodor_wyp__Synchronizacja where syn_id=1").Rows[0][0]);
        }

        // zamówienie (ZK) wysłane do panelu zleceń www, jak robi to jego okno po zapisie z "Publikuj na WWW" (Resto: panel
        // kuchni), i zlecenie z okna zlecenia po zapisie z "Wysyłaj do panelu zleceń": po sprawdzeniu internetu (start
        // programu zapisuje, że jest) i abonamentu (demo ma go aktywnego) odmawia wersja Standard, to opcja wersji PRO
        [Fact]
        public void ZamowienieNaWwwWWersjiStandardOdmowione()
        {
            // Internet access is set to true so that only the version check can refuse.
            Ustaw("programDostepDoInternetu", true);
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                // Opens the document window with dok_typ "2010" and runs its publish step by
                // reflection.
                var okno = ProgramFixture.Pokaz(new Program.fv { dok_typ = "2010" });
                ProgramFixture.Wywolaj(okno, "publikujNaWwwPanelZlecen");
                okno.Dispose();
                var zlecenie = ProgramFixture.Pokaz(new Program.Zlecenie());
                ProgramFixture.Wywolaj(zlecenie, "publikujNaWwwPanelZlecen");
                zlecenie.Dispose();
            });
            // One refusal from each window.
            Assert.Equal(2, komunikaty.Count);
            // Every message must begin with the Standard-version refusal text.
            Assert.All(komunikaty, k => Assert.StartsWith("To jest wersja Standard programu,\r\nOpcja wysyłania zamówień dostępna w wersji PRO.", k));
        }

        // Towary, zakładka "Bazar ZENVODOR", Szukaj: oferta innej firmy na giełdzie Bazar jest na liście
        [Fact]
        public void OfertaInnejFirmyNaBazarzeWOknieTowarow()
        {
            // Unique product symbol, used both for the search and for cleanup.
            string symbol = "BZ" + Znacznik;
            // An offer from another NIP. Its purpose is copied from this install's
            // programWybranyPrzeznaczenie setting, and its group is 'Wszyscy'.
            Www(Bazar, "insert into zl_bazar (baz_nip, baz_mag, baz_branza, baz_sprzedawca, baz_tel, baz_email, baz_przeznaczenie, baz_twBazarGrupa, baz_twId, baz_twRodzaj, baz_twSymbol, baz_twNazwa, baz_twOpis, baz_twStan, baz_twJm, baz_twCenaBrutto, baz_twVat) values "
                + "('5260001246', 'MAG', 5100, 'Hurtownia Nowak', '600100200', '', '" + ProgramFixture.Ustawienie("programWybranyPrzeznaczenie") + "', 'Wszyscy', 7, 'T', '" + symbol + "', 'Filtr oleju', '', '5.000/(5.000)', 'szt.', 25.5, '23')");
            string sprzedawca = null;
            try
            {
                ProgramFixture.NaWatkuOkien(() =>
                {
                    var towary = ProgramFixture.Pokaz(new Program.Towary { tryb = "towary" });
                    // Switches to the second tab, where the Bazar grid lives.
                    ProgramFixture.Pole<TabControl>(towary, "tabTowary").SelectedIndex = 1;
                    ProgramFixture.Pole<TextBox>(towary, "symbol").Text = symbol;
                    // Runs the search with the symbol typed above.
                    ProgramFixture.Klik(towary, "button3");
                    // ?. yields null when the symbol isn't listed, so the assertion fails with a
                    // clear mismatch instead of a NullReferenceException on the window thread.
                    sprzedawca = ProgramFixture.Wiersz(ProgramFixture.Pole<DataGridView>(towary, "dgvTowaryBazar"), "Symbol", symbol)?.Cells["Sprzedawca"].Value.ToString();
                    towary.Dispose();
                });
            }
            finally
            {
                Www(Bazar, "delete from zl_bazar where baz_twSymbol='" + symbol + "'");
            }
            // The seller column must show the offer's seller.
            Assert.Equal("Hurtownia Nowak", sprzedawca);
        }
    }
}
