/*
 * Drives the service calendar forms end to end against the shared program database. Each test
 * writes rows into zenvodor_wyp_SerKalendarz or related tables with raw SQL, opens the real forms
 * on the window thread through ProgramFixture.NaWatkuOkien, sets private controls and calls
 * handlers by name, then reads the database or captured values back. Every test first calls Serwis
 * so the calendar settings match whichever test ran before it. Entries carry a random description
 * or id so queries find only the rows the test made. Settings a test switches, such as sqlProgram,
 * trasaWybor or programWybrany, are set back before its assertions run.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Schedule;
using Xunit;

namespace Enterprise.Tests
{
    // Kalendarz serwisu (zakładka SerwisGT, "Kalendarz"), jego wpisy i ustawienia.
    [Collection("Program")]
    public class KalendarzTests
    {
        /// <summary>
        /// Puts back the settings the tests rely on: program and purpose, grid view, a one-hour
        /// step, all seven days and the occupancy check turned on. UstawieniaKalendarzaZapisane
        /// saves a 30-minute step, Monday to Friday and the check turned off, so later tests would
        /// otherwise start from those values.
        /// </summary>
        static void Serwis()
        {
            ProgramFixture.Ustaw("programWybrany", "SerwisGT");
            ProgramFixture.Ustaw("programWybranyPrzeznaczenie", "Samochody");
            ProgramFixture.Ustaw("ProgramSymbolZlec", "");
            ProgramFixture.Ustaw("oknoTerminarzWidok", "Tabela");
            ProgramFixture.Ustaw("oknoTerminarzCzynneSkok", "skok: 1 godz.");
            ProgramFixture.Ustaw("oknoTerminarzCzynneDni", "dni: Pn-Nd");
            ProgramFixture.Ustaw("oknoTerminarzSprawdzajZajetosc", true);
        }

        /// <summary>
        /// Returns every calendar row whose customer description equals opis. Callers build opis
        /// with eight hex digits of a new Guid, so a count of zero or one tells whether this test's
        /// own entry exists, whatever else the shared database holds.
        /// </summary>
        static DataTable Wizyta(string opis)
        {
            return ProgramFixture.Zapytanie("select * from zenvodor_wyp_SerKalendarz where zlk_zgloszenieKlienta='" + opis + "'");
        }

        // kalendarz na własnym dniu, wybrane wolne miejsce stanowiska o 10:00, potem "Dodaj"; okno wpisu dostaje
        // urlop 10:00-12:00 i Zapisz: wersja Standard (bez licencji) go odrzuca
        [Fact]
        public void WersjaStandardNieZapisujeWizyty()
        {
            Serwis();
            DateTime dzien = new DateTime(2031, 3, 5);
            // The "N" format gives 32 hex digits without dashes; the first eight keep this run's
            // description apart from rows left by earlier runs.
            string opis = "Standard " + Guid.NewGuid().ToString("N").Substring(0, 8);
            var wOknie = ProgramFixture.NaWatkuOkien(() =>
            {
                var k = ProgramFixture.Pokaz(new Program.KalendarzSerwis());
                // Moving the picker to 2031-03-05 picks the day whose slots the grid shows.
                ProgramFixture.Pole<DateTimePicker>(k, "dtKalOd").Value = dzien;
                // Pumps pending window messages after the date change, before the grid is read.
                Application.DoEvents();
                var dgv = ProgramFixture.Pole<DataGridView>(k, "dgvKalenSerwis");
                // Grid columns are named by date and hour, so "2031-03-05 10.00" is the 10:00 slot
                // of the first row's station.
                dgv.CurrentCell = dgv.Rows[0].Cells["2031-03-05 10.00"];
                // The toolbar handler opens the add window for the selected slot; the Obsluz
                // callback below fills that window when it appears.
                ProgramFixture.Wywolaj(k, "tBtDodaj_Click", null, null);
                k.Close();
            }, ProgramFixture.Obsluz<Program.KalendarzSerwisAdd>(w =>
            {
                // The end hour is typed as "HH.mm" text; the start comes from the selected cell.
                w.dtKalDoG.Text = "12.00";
                ProgramFixture.Pole<ComboBox>(w, "cbWizyta").Text = "Urlop";
                ProgramFixture.Pole<RichTextBox>(w, "rZgloszenieKlienta").Text = opis;
                ProgramFixture.Klik(w, "btZapisz");
            }));
            // wOknie holds the messages shown while the windows were open, and the refusal text
            // must be among them.
            Assert.Contains("Opcja dostępna tylko w wersji PRO.", wOknie);
            Assert.Equal(0, Wizyta(opis).Rows.Count);
        }

        // wpis zrobiony dla zlecenia serwisowego, otwarty znowu z kalendarza: jego okno zna zlecenie
        [Fact]
        public void WizytaZleceniaOtwartaZeSwoimZleceniem()
        {
            Serwis();
            string opis = "Zlecenie " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Ticks % 1000000 is 0 to 999999, so zlId lies between 880000000 and 880999999 and
            // changes from run to run.
            long zlId = 880000000 + DateTime.Now.Ticks % 1000000;
            // The order row goes in first so the calendar entry below can point at it through
            // zlk_zlid.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_SerZlecenia (zl_id, zl_nrpelny) values (" + zlId + ", 'Z/" + zlId + "')");
            // Times are yyyyMMddHHmm numbers, 203103101000 being 2031-03-10 10:00;
            // isnull(max(...),0)+1 gives the next id and number, 1 on an empty table.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_SerKalendarz (zlk_id, zlk_nr, zlk_przeznaczenie, zlk_stanowisko, zlk_start, zlk_stop, zlk_polowek, zlk_pojazd, zlk_status, zlk_rodzaj, zlk_platnikid, zlk_del, zlk_zgloszenieKlienta, zlk_typ, zlk_zlid, zlk_kR, zlk_kG, zlk_kB, zlk_trasa, zlk_data_wpisu) "
                + "select isnull(max(zlk_id),0)+1, isnull(max(zlk_nr),0)+1, 'Samochody', 2, 203103101000, 203103101200, 0, -1, '', '', 0, 0, '" + opis + "', 'Wizyta', " + zlId + ", 255, 255, 255, 0, getdate() from zenvodor_wyp_SerKalendarz");
            string id = Wizyta(opis).Rows[0]["zlk_id"].ToString();
            string zlecenie = null;
            ProgramFixture.NaWatkuOkien(() =>
            {
                // dodawanie = false with rez_nr opens the stored entry for editing instead of a
                // blank one.
                var w = ProgramFixture.Pokaz(new Program.KalendarzSerwisAdd { dodawanie = false, rez_nr = id });
                zlecenie = ProgramFixture.Pole<TextBox>(w, "textZlId").Text;
                w.Close();
            });
            // textZlId must show the order id kept in zlk_zlid.
            Assert.Equal(zlId.ToString(), zlecenie);
        }

        // wpis klienta przy współpracy z WF-MAG: kalendarz pokazuje go z jego klientem w tabeli i w widoku dnia, a okna wpisu
        // serwisu i TimeZENVODOR otwierają go do poprawy z jego klientem
        [Fact]
        public void WizytaOtwartaWTrybieWfMag()
        {
            Serwis();
            string opis = "WfMag " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The contractor name and symbol are written on the entry itself, and all four checks
            // below expect "Jan Kowalski".
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_SerKalendarz (zlk_id, zlk_nr, zlk_przeznaczenie, zlk_stanowisko, zlk_start, zlk_stop, zlk_polowek, zlk_pojazd, zlk_status, zlk_rodzaj, zlk_platnikid, zlk_del, zlk_zgloszenieKlienta, zlk_typ, zlk_zlid, zlk_kontrahentNazwa, zlk_kontrahentSymbol, zlk_kR, zlk_kG, zlk_kB, zlk_trasa, zlk_data_wpisu) "
                + "select isnull(max(zlk_id),0)+1, isnull(max(zlk_nr),0)+1, 'Samochody', 2, 203103131000, 203103131200, 0, -1, '', '', -7, 0, '" + opis + "', 'Wizyta', 0, 'Jan Kowalski', 'KOWALSKI', 255, 255, 255, 0, getdate() from zenvodor_wyp_SerKalendarz");
            string id = Wizyta(opis).Rows[0]["zlk_id"].ToString();
            string serwis = null, time = null;
            bool wTabeli = false, wKalendarzu = false;
            // The integration mode changes for this test only; the finally block sets the
            // standalone value back even if a window throws.
            Program.AppSettingManager.SetApplicattionSettingActual("sqlProgram", "WF-MAG");
            try
            {
                ProgramFixture.NaWatkuOkien(() =>
                {
                    var k = new Program.KalendarzSerwis();
                    k.Show();
                    ProgramFixture.Pole<DateTimePicker>(k, "dtKalOd").Value = new DateTime(2031, 3, 13);
                    // A grid cell for the entry must start with "(id) " and the contractor name,
                    // here in the 10:00 column of 2031-03-13.
                    wTabeli = ProgramFixture.Pole<DataGridView>(k, "dgvKalenSerwis").Rows.Cast<DataGridViewRow>().Any(r => Convert.ToString(r.Cells["2031-03-13 10.00"].Value).StartsWith("(" + id + ") Jan Kowalski"));
                    // Switches to the day view, whose appointments carry the entry id.
                    ProgramFixture.Wywolaj(k, "tBtCalDzien_Click", null, null);
                    wKalendarzu = ProgramFixture.Pole<CalendarView>(k, "calendarView1").CalendarModel.Appointments.Any(a => a.Id.ToString() == id);
                    k.Close();
                    var w = ProgramFixture.Pokaz(new Program.KalendarzSerwisAdd { dodawanie = false, rez_nr = id });
                    // Description and contractor name are joined with " | " so one comparison
                    // checks both fields.
                    serwis = w.rZgloszenieKlienta.Text + " | " + w.lbNazwa.Text;
                    w.Close();
                    var t = ProgramFixture.Pokaz(new Program.TimeZENVODORWizytaAdd { dodawanie = false, rez_nr = id });
                    time = t.rZgloszenieKlienta.Text + " | " + t.lbNazwa.Text;
                    t.Close();
                });
            }
            finally
            {
                Program.AppSettingManager.SetApplicattionSettingActual("sqlProgram", "Tryb samodzielny ValraNex");
            }
            Assert.True(wTabeli);
            Assert.True(wKalendarzu);
            Assert.Equal(opis + " | Jan Kowalski", serwis);
            Assert.Equal(opis + " | Jan Kowalski", time);
        }

        // wpis TimeZENVODOR otwarty do poprawy przy współpracy z Subiektem GT: okno pokazuje wpis i klienta Subiekta
        [Fact]
        public void WizytaTimeZenvodorOtwartaWTrybieSubiektaGT()
        {
            Serwis();
            // Runs the SprzedazTests helper before rows are written to kh__Kontrahent and
            // adr__Ewid.
            SprzedazTests.TabeleSubiekta();
            // Random.Next(9999) returns 0 to 9998, so kh lies between 660000 and 669998 and serves
            // as contractor id, address id and symbol suffix.
            int kh = 660000 + new Random().Next(9999);
            ProgramFixture.Wykonaj("insert into kh__Kontrahent (kh_Id, kh_Symbol, kh_Nazwa, kh_Zablokowany) values (" + kh + ", 'K" + kh + "', 'Anna Nowak', 0)");
            // The address row uses the contractor id as adr_IdObiektu.
            ProgramFixture.Wykonaj("insert into adr__Ewid (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_Nazwa, adr_Ulica, adr_NrDomu, adr_NrLokalu, adr_Kod, adr_Miejscowosc, adr_NIP, adr_Telefon) values (" + kh + ", " + kh + ", 1, 'Anna Nowak', 'Polna', '1', '', '00-001', 'Warszawa', '', '')");
            string opis = "GT " + kh;
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_SerKalendarz (zlk_id, zlk_nr, zlk_przeznaczenie, zlk_stanowisko, zlk_start, zlk_stop, zlk_polowek, zlk_pojazd, zlk_status, zlk_rodzaj, zlk_platnikid, zlk_del, zlk_zgloszenieKlienta, zlk_typ, zlk_zlid, zlk_kR, zlk_kG, zlk_kB, zlk_trasa, zlk_data_wpisu) "
                + "select isnull(max(zlk_id),0)+1, isnull(max(zlk_nr),0)+1, 'Samochody', 2, 203103141000, 203103141200, 0, 0, '', '', " + kh + ", 0, '" + opis + "', 'Wizyta', 0, 255, 255, 255, 0, getdate() from zenvodor_wyp_SerKalendarz");
            string id = Wizyta(opis).Rows[0]["zlk_id"].ToString();
            string time = null;
            // Same pattern as the other mode test: switched here, set back in finally.
            Program.AppSettingManager.SetApplicattionSettingActual("sqlProgram", "Subiekt GT lub Rewizor GT");
            try
            {
                ProgramFixture.NaWatkuOkien(() =>
                {
                    var t = ProgramFixture.Pokaz(new Program.TimeZENVODORWizytaAdd { dodawanie = false, rez_nr = id });
                    time = t.rZgloszenieKlienta.Text + " | " + t.lbNazwa.Text;
                    t.Close();
                });
            }
            finally
            {
                Program.AppSettingManager.SetApplicattionSettingActual("sqlProgram", "Tryb samodzielny ValraNex");
            }
            // The window must show both the entry's description and the contractor's name.
            Assert.Equal(opis + " | Anna Nowak", time);
        }

        // mapa trasy w trybie "Terminarz wizyt" pokazuje wizytę pracownika na trasie; zamknięta nie zmienia kolejności na
        // trasie zlecenia serwisowego o tym samym id
        [Fact]
        public void TrasaTerminarzaWizytNieZmieniaKolejnosciZlecen()
        {
            Serwis();
            // The route map reads visits from the calendar in this mode; the default comes back
            // before the assertions.
            ProgramFixture.Ustaw("trasaWybor", "Terminarz wizyt");
            // One id serves the worker, the order and the calendar entry, so the visit and the
            // order share an id.
            int id = 880000 + new Random().Next(9999);
            ProgramFixture.Wykonaj("insert into zenvodor_wyp__sl_mechnik (rezm_id, rezm_nazwisko, rezm_imie, rezm_del, rezm_oddzial) values (" + id + ", 'Trasa" + id + "', 'Ewa', 0, '')");
            // Route position 7 is the order's starting value, checked unchanged at the end.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_SerZlecenia (zl_id, zl_nrpelny, zl_trasaKolejnosc) values (" + id + ", 'Z/" + id + "', 7)");
            // The visit is a route entry (zlk_trasa 1) on 2031-03-12 10:00 to 11:00, and
            // zlk_mechanik holds the worker's surname and first name as one text.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_SerKalendarz (zlk_id, zlk_nr, zlk_przeznaczenie, zlk_start, zlk_stop, zlk_del, zlk_mechanik, zlk_trasa, zlk_trasaNazwa, zlk_trasaMiasto, zlk_trasaUlica, zlk_tel, zlk_trasaUwagi) values ("
                + id + ", " + id + ", 'Samochody', 203103121000, 203103121100, 0, 'Trasa" + id + " Ewa', 1, 'Klient', 'Kraków', 'Długa 1', '', '')");
            int wizyty = 0;
            ProgramFixture.NaWatkuOkien(() =>
            {
                var mapa = ProgramFixture.Pokaz(new Program.zlecenieMapaTrasa());
                ProgramFixture.Pole<DateTimePicker>(mapa, "dtTrasa").Value = new DateTime(2031, 3, 12);
                // FindStringExact picks the worker by that same text; it returns -1 if the text is
                // not listed.
                mapa.cbTrasaPracownik.SelectedIndex = mapa.cbTrasaPracownik.FindStringExact("Trasa" + id + " Ewa");
                // Exactly one row is expected, the seeded visit.
                wizyty = ProgramFixture.Pole<DataGridView>(mapa, "dgvTrasa").Rows.Count;
                mapa.Close();
            });
            ProgramFixture.Ustaw("trasaWybor", ProgramFixture.Domyslne("trasaWybor"));
            Assert.Equal(1, wizyty);
            // The order's position is still 7 after the map was closed.
            Assert.Equal("7", ProgramFixture.Zapytanie("select zl_trasaKolejnosc from zenvodor_wyp_SerZlecenia where zl_id=" + id).Rows[0][0].ToString());
        }

        /// <summary>
        /// An entry is moved on the timeline and then deleted from the grid, each step confirmed
        /// with Yes.
        /// </summary>
        [Fact]
        public void PrzesunietaIUsunietaWizyta()
        {
            Serwis();
            DateTime dzien = new DateTime(2031, 3, 7);
            string opis = "Przesun " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // urlop 10:00-12:00 na stanowisku pierwszego wiersza kalendarza, tak, jak zapisuje go okno wpisu
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_SerKalendarz (zlk_id, zlk_nr, zlk_przeznaczenie, zlk_stanowisko, zlk_start, zlk_stop, zlk_polowek, zlk_pojazd, zlk_status, zlk_rodzaj, zlk_platnikid, zlk_del, zlk_zgloszenieKlienta, zlk_typ, zlk_kR, zlk_kG, zlk_kB, zlk_trasa, zlk_data_wpisu) "
                + "select isnull(max(zlk_id),0)+1, isnull(max(zlk_nr),0)+1, 'Samochody', 2, 203103071000, 203103071200, 0, -1, '', '', -999999999, 0, '" + opis + "', 'Urlop', 255, 255, 255, 0, getdate() from zenvodor_wyp_SerKalendarz");
            // The id is read back because max+1 assigns it.
            string id = Wizyta(opis).Rows[0]["zlk_id"].ToString();

            // przeciągnięty na osi czasu na 14:00-16:00 i zmiana potwierdzona
            ProgramFixture.NaWatkuOkien(() =>
            {
                var k = new Program.KalendarzSerwis();
                k.Show();
                ProgramFixture.Pole<DateTimePicker>(k, "dtKalOd").Value = dzien;
                // Switches to the timeline view, where appointments can be moved.
                ProgramFixture.Wywolaj(k, "tBtCalTimeLine_Click", null, null);
                var cal = ProgramFixture.Pole<CalendarView>(k, "calendarView1");
                var app = cal.CalendarModel.Appointments.First(a => a.Id.ToString() == id);
                // Scrolls the timeline to the entry and selects it, as a user would before
                // dragging.
                cal.TimeLineViewScrollStartDate = app.StartTime;
                app.IsSelected = true;
                cal.Refresh();
                // Moves the entry four hours later on the same day, to 14:00 to 16:00.
                app.StartTime = dzien.AddHours(14);
                app.EndTime = dzien.AddHours(16);
                // Calls the change handler directly with the moved appointment, as a drag would;
                // the Yes answer confirms the prompt.
                ProgramFixture.Wywolaj(k, "calendarView1_AppointmentViewChanged", cal, new AppointmentViewChangedEventArgs(app));
                k.Close();
            }, ProgramFixture.Odpowiedz(DialogResult.Yes));
            DataTable dt = Wizyta(opis);
            // 203103071400 is 2031-03-07 14:00, so the new times were saved.
            Assert.Equal("203103071400", dt.Rows[0]["zlk_start"].ToString());
            Assert.Equal("203103071600", dt.Rows[0]["zlk_stop"].ToString());

            // wybrany w tabeli i usunięty
            ProgramFixture.NaWatkuOkien(() =>
            {
                var k = new Program.KalendarzSerwis();
                k.Show();
                // Switches back to the grid before setting the day.
                ProgramFixture.Wywolaj(k, "tBtGrid_Click", null, null);
                ProgramFixture.Pole<DateTimePicker>(k, "dtKalOd").Value = dzien;
                var dgv = ProgramFixture.Pole<DataGridView>(k, "dgvKalenSerwis");
                // The moved entry now fills the 14.00 column of the first row, so that cell is
                // selected for deletion.
                dgv.CurrentCell = dgv.Rows[0].Cells["2031-03-07 14.00"];
                ProgramFixture.Wywolaj(k, "tBtUsun_Click", null, null);
                k.Close();
            }, ProgramFixture.Odpowiedz(DialogResult.Yes));
            // The Yes answer confirmed the deletion, so no row is left.
            Assert.Equal(0, Wizyta(opis).Rows.Count);
        }

        // wpis o numerze powyżej 32767 (kalendarz warsztatu z wieloma wpisami) otwarty dwuklikiem na osi czasu: okno wpisu go pokazuje
        [Fact]
        public void WizytaODuzymNumerzeOtwartaDwuklikiem()
        {
            Serwis();
            DateTime dzien = new DateTime(2031, 3, 11);
            string opis = "Dwuklik " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Next(9999) gives 40000 to 49998, so every draw is above 32767.
            int id = 40000 + new Random().Next(9999);
            // The id is written explicitly instead of max+1 so it is known and in that range.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_SerKalendarz (zlk_id, zlk_nr, zlk_przeznaczenie, zlk_stanowisko, zlk_start, zlk_stop, zlk_polowek, zlk_pojazd, zlk_status, zlk_rodzaj, zlk_platnikid, zlk_del, zlk_zgloszenieKlienta, zlk_typ, zlk_kR, zlk_kG, zlk_kB, zlk_trasa, zlk_data_wpisu) values ("
                + id + ", " + id + ", 'Samochody', 2, 203103111000, 203103111200, 0, -1, '', '', -999999999, 0, '" + opis + "', 'Urlop', 255, 255, 255, 0, getdate())");
            string wOknie = null;
            try
            {
                ProgramFixture.NaWatkuOkien(() =>
                {
                    var k = new Program.KalendarzSerwis();
                    k.Show();
                    ProgramFixture.Pole<DateTimePicker>(k, "dtKalOd").Value = dzien;
                    ProgramFixture.Wywolaj(k, "tBtCalTimeLine_Click", null, null);
                    var app = ProgramFixture.Pole<CalendarView>(k, "calendarView1").CalendarModel.Appointments.First(a => a.Id.ToString() == id.ToString());
                    // AppointmentView has a non-public constructor; reflection builds one from the
                    // appointment, an empty rectangle and empty text to serve as the double-click
                    // sender.
                    var widok = Activator.CreateInstance(typeof(AppointmentView), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new object[] { app, System.Drawing.Rectangle.Empty, "" }, null);
                    // Left button, two clicks, as a double-click reports.
                    ProgramFixture.Wywolaj(k, "calendarView1_ItemDoubleClick", widok, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                    k.Close();
                }, ProgramFixture.Obsluz<Program.KalendarzSerwisAdd>(w => wOknie = ProgramFixture.Pole<RichTextBox>(w, "rZgloszenieKlienta").Text));
            }
            finally
            {
                // Deletes the row even if a window fails, so the random id can be used by later
                // runs.
                ProgramFixture.Wykonaj("delete from zenvodor_wyp_SerKalendarz where zlk_id=" + id);
            }
            // The add window opened by the double-click must show this entry's description.
            Assert.Equal(opis, wOknie);
        }

        // godzina wpisana w oknie wpisu jako "9.00" (zapisana tak, jak zapisuje ją okno: bez zera) nie ukrywa w widoku dnia
        // reszty wpisów: wizyta od wieczora dnia poprzedniego jest w kalendarzu
        [Fact]
        public void WpisZGodzinaBezZeraNieUkrywaInnychWizyt()
        {
            Serwis();
            string opis = "Dzien " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The first start, "20310317900", is 2031-03-17 followed by "900", eleven digits
            // instead of twelve; the second entry runs from 2031-03-16 18:00 to 2031-03-17 10:00.
            foreach (string terminy in new[] { "20310317900, 203103171200", "203103161800, 203103171000" })
                ProgramFixture.Wykonaj("insert into zenvodor_wyp_SerKalendarz (zlk_id, zlk_nr, zlk_przeznaczenie, zlk_stanowisko, zlk_start, zlk_stop, zlk_polowek, zlk_pojazd, zlk_status, zlk_rodzaj, zlk_platnikid, zlk_del, zlk_zgloszenieKlienta, zlk_typ, zlk_kR, zlk_kG, zlk_kB, zlk_trasa, zlk_data_wpisu) "
                    + "select isnull(max(zlk_id),0)+1, isnull(max(zlk_nr),0)+1, 'Samochody', 2, " + terminy + ", 0, -1, '', '', -999999999, 0, '" + opis + "', 'Urlop', 255, 255, 255, 0, getdate() from zenvodor_wyp_SerKalendarz");
            // Takes the id of the evening entry, the one that must be shown on the 17th.
            string id = ProgramFixture.Zapytanie("select zlk_id from zenvodor_wyp_SerKalendarz where zlk_start=203103161800 and zlk_zgloszenieKlienta='" + opis + "'").Rows[0][0].ToString();
            bool wKalendarzu = false;
            try
            {
                ProgramFixture.NaWatkuOkien(() =>
                {
                    var k = new Program.KalendarzSerwis();
                    k.Show();
                    ProgramFixture.Pole<DateTimePicker>(k, "dtKalOd").Value = new DateTime(2031, 3, 17);
                    ProgramFixture.Wywolaj(k, "tBtCalDzien_Click", null, null);
                    // The day view for 2031-03-17 must include the entry that began the day
                    // before.
                    wKalendarzu = ProgramFixture.Pole<CalendarView>(k, "calendarView1").CalendarModel.Appointments.Any(a => a.Id.ToString() == id);
                    k.Close();
                });
            }
            finally
            {
                // Both rows share opis, so one delete removes both.
                ProgramFixture.Wykonaj("delete from zenvodor_wyp_SerKalendarz where zlk_zgloszenieKlienta='" + opis + "'");
            }
            Assert.True(wKalendarzu);
        }

        /// <summary>
        /// The settings window saves its choices, and a calendar opened after it uses the new step.
        /// </summary>
        [Fact]
        public void UstawieniaKalendarzaZapisane()
        {
            Serwis();
            double interwal = 0;
            ProgramFixture.NaWatkuOkien(() =>
            {
                // tryb selects the service calendar's settings.
                var u = new Program.KalendzrzSerwisUstawienia { tryb = "kalendarzserwis" };
                u.Show();
                // The chosen values differ from those set in Serwis, so a pass shows they were
                // saved.
                ProgramFixture.Pole<ComboBox>(u, "nrCzynneSkok").SelectedItem = "skok: 30 min.";
                ProgramFixture.Pole<ComboBox>(u, "nrCzynneDni").SelectedItem = "dni: Pn-Pt";
                // Clearing this box is expected to store false under
                // oknoTerminarzSprawdzajZajetosc.
                ProgramFixture.Pole<CheckBox>(u, "chKolorTypPod").Checked = false;
                // The save handler writes the settings.
                ProgramFixture.Wywolaj(u, "button1_Click", null, null);
                u.Close();

                // kalendarz otwarty potem dzieli nimi swoją oś czasu
                var k = new Program.KalendarzSerwis();
                k.Show();
                // TimeLineInterval is in minutes, so 30 matches "skok: 30 min.".
                interwal = ProgramFixture.Pole<CalendarView>(k, "calendarView1").TimeLineInterval;
                k.Close();
            });
            Assert.Equal("skok: 30 min.", ProgramFixture.Ustawienie("oknoTerminarzCzynneSkok"));
            Assert.Equal("dni: Pn-Pt", ProgramFixture.Ustawienie("oknoTerminarzCzynneDni"));
            Assert.Equal(false, ProgramFixture.Ustawienie("oknoTerminarzSprawdzajZajetosc"));
            Assert.Equal(30, interwal);
        }

        // zlecenie przechowania opon dodane z listy opon: wersja Standard (bez licencji) odmawia jego zapisu
        [Fact]
        public void ZlecenieOponWWersjiStandardNiezapisane()
        {
            Serwis();
            // The id serves as contractor id, vehicle id and shelf suffix, so the final query
            // finds only this attempt.
            int id = 880000 + new Random().Next(9999);
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                var o = ProgramFixture.Pokaz(new Program.opony());
                // The add button opens oponyZlecenieAdd, which the Obsluz callback below fills.
                ProgramFixture.Klik(o, "btDodaj");
                o.Close();
            }, ProgramFixture.Obsluz<Program.oponyZlecenieAdd>(w =>
            {
                // klient i pojazd tak, jak podają je ich listy, półka, przechowanie na pół roku
                ProgramFixture.Pole<TextBox>(w, "textKhId").Text = id.ToString();
                ProgramFixture.Pole<TextBox>(w, "textPojID").Text = id.ToString();
                ProgramFixture.Pole<ComboBox>(w, "Polka0").Text = "R" + id;
                var od = ProgramFixture.Pole<DateTimePicker>(w, "dtKalOd");
                // The end date is set six months after the start date the window already shows.
                ProgramFixture.Pole<DateTimePicker>(w, "dtKalDo").Value = od.Value.AddMonths(6);
                // The save handler is called with EventArgs.Empty.
                ProgramFixture.Wywolaj(w, "btZapisz_Click_1", null, EventArgs.Empty);
            }));
            Assert.Contains("Opcja dostępna tylko w wersji PRO.", komunikaty);
            // No tyre order may exist under the contractor id.
            Assert.Equal(0, ProgramFixture.Zapytanie("select zlo_id from zenvodor_wyp_SerOpony where zlo_khid=" + id).Rows.Count);
        }

        // lista opon na stanowisku z krótką datą dzień.miesiąc.rok: dzisiejsze zlecenie przechowania jest w zakresie od wczoraj do dziś
        [Fact]
        public void ListaOponFiltrujeDatyPrzyDacieDzienPierwszy()
        {
            Serwis();
            int id = 890000 + new Random().Next(9999);
            // The document date is today written as yyyyMMdd text.
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_SerOpony (zlo_id, zlo_nr, zlo_nrpelny, zlo_nrroz, zlo_dataDokumentu, zlo_lokalizacja, zlo_khSymbol, zlo_KhNazwa, zlo_telefon, zlo_khTelefon, zlo_KhMiasto, zlo_KhUlica, zlo_status) values ("
                + id + ", " + id + ", 'OP/" + id + "', '', '" + DateTime.Today.ToString("yyyyMMdd") + "', 'R1', 'K" + id + "', 'Klient', '', '', 'Warszawa', 'Polna 1', 0)");
            // The current start setting is kept so finally can restore it.
            object dataStart = ProgramFixture.Ustawienie("OknoOponyDataStart");
            bool naLiscie = false;
            try
            {
                ProgramFixture.NaWatkuOkien(() =>
                {
                    // Clone gives a writable copy, so changing ShortDatePattern leaves
                    // ProgramFixture.Polska as it was.
                    var kultura = (System.Globalization.CultureInfo)ProgramFixture.Polska.Clone();
                    kultura.DateTimeFormat.ShortDatePattern = "dd.MM.yyyy";
                    // The culture is set on the window thread, where the form runs.
                    System.Threading.Thread.CurrentThread.CurrentCulture = kultura;
                    var o = ProgramFixture.Pokaz(new Program.opony());
                    // The range starts yesterday, so today's order has to be inside it.
                    ProgramFixture.Pole<DateTimePicker>(o, "dtDataOd").Value = DateTime.Today.AddDays(-1);
                    // Wiersz finds the row by zlo_id; a null result means the order is not listed.
                    naLiscie = ProgramFixture.Wiersz(ProgramFixture.Pole<DataGridView>(o, "dgvOpony"), "zlo_id", id.ToString()) != null;
                    o.Close();
                });
            }
            finally
            {
                // Restores the start setting and removes the seeded order even if the window
                // fails.
                ProgramFixture.Ustaw("OknoOponyDataStart", dataStart);
                ProgramFixture.Wykonaj("delete from zenvodor_wyp_SerOpony where zlo_id=" + id);
            }
            Assert.True(naLiscie);
        }

        [Fact]
        public void WizytaTimeZenvodorZapisana()
        {
            Serwis();
            // The station and the window belong to this program, so it is selected here and
            // SerwisGT comes back before the assertions.
            ProgramFixture.Ustaw("programWybrany", "TimeZENVODOR");
            int st = 770000 + new Random().Next(9999);
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_SerStanowiska (zls_id, zls_nazwa, zls_oddzial, zls_przeznaczenie, zls_del, zls_program) values (" + st + ", 'Fotel " + st + "', '', 'Samochody', 0, 'TimeZENVODOR')");
            string opis = "Strzyzenie " + st;
            bool zapisano = false;
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                // tak, jak otwiera je zakładka TimeZENVODOR na wolnym miejscu: dzień, stanowisko, godziny
                var w = new Program.TimeZENVODORWizytaAdd();
                // Colour, dates, station and hours are set before Show.
                w.kolozWizytTimeZENVODOR = System.Drawing.Color.LightSkyBlue;
                w.dtKalOd.Value = new DateTime(2031, 4, 2);
                w.dtKalDo.Value = new DateTime(2031, 4, 2);
                w.rez_stanowiskoId = st.ToString();
                // "09.00" is expected to be stored as 0900 in zlk_start, giving 203104020900.
                w.dtKalOdG.Text = "09.00";
                w.dtKalDoG.Text = "10.00";
                w.Show();
                // Lets the form finish loading before the contractor and description are filled
                // in.
                Application.DoEvents();
                w.textKhId.Text = "1";
                w.rZgloszenieKlienta.Text = opis;
                ProgramFixture.Wywolaj(w, "btZapisz_Click", null, null);
                // A save counts as successful when the form's DialogResult is OK.
                zapisano = w.DialogResult == DialogResult.OK;
                // Saving may have disposed the form already.
                if (!w.IsDisposed) w.Close();
            });
            ProgramFixture.Ustaw("programWybrany", "SerwisGT");
            DataTable dt = Wizyta(opis);
            // The messages shown are put into the failure text, so a refused save says why.
            Assert.True(zapisano && dt.Rows.Count == 1, string.Join(" | ", komunikaty));
            Assert.Equal(st.ToString(), dt.Rows[0]["zlk_stanowisko"].ToString());
            Assert.Equal("203104020900", dt.Rows[0]["zlk_start"].ToString());
            Assert.Equal("203104021000", dt.Rows[0]["zlk_stop"].ToString());
        }
    }
}
