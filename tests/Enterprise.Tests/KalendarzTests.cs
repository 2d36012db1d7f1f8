using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Schedule;
using Xunit;

namespace Enterprise.Tests
{
    // The service calendar (SerwisGT tab, "Kalendarz"), its entries and settings.
    [Collection("Program")]
    public class KalendarzTests
    {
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

        static DataTable Wizyta(string opis)
        {
            return ProgramFixture.Zapytanie("select * from zenvodor_wyp_SerKalendarz where zlk_zgloszenieKlienta='" + opis + "'");
        }

        // the calendar on a day of its own, its free 10:00 slot of the station picked, then "Dodaj"; the entry window gets
        // a leave of 10:00-12:00 and Zapisz: the Standard edition (no licence) refuses it
        [Fact]
        public void WersjaStandardNieZapisujeWizyty()
        {
            Serwis();
            DateTime dzien = new DateTime(2031, 3, 5);
            string opis = "Standard " + Guid.NewGuid().ToString("N").Substring(0, 8);
            var wOknie = ProgramFixture.NaWatkuOkien(() =>
            {
                var k = ProgramFixture.Pokaz(new Program.KalendarzSerwis());
                ProgramFixture.Pole<DateTimePicker>(k, "dtKalOd").Value = dzien;
                Application.DoEvents();
                var dgv = ProgramFixture.Pole<DataGridView>(k, "dgvKalenSerwis");
                dgv.CurrentCell = dgv.Rows[0].Cells["2031-03-05 10.00"];
                ProgramFixture.Wywolaj(k, "tBtDodaj_Click", null, null);
                k.Close();
            }, ProgramFixture.Obsluz<Program.KalendarzSerwisAdd>(w =>
            {
                w.dtKalDoG.Text = "12.00";
                ProgramFixture.Pole<ComboBox>(w, "cbWizyta").Text = "Urlop";
                ProgramFixture.Pole<RichTextBox>(w, "rZgloszenieKlienta").Text = opis;
                ProgramFixture.Klik(w, "btZapisz");
            }));
            Assert.Contains("Opcja dostępna tylko w wersji PRO.", wOknie);
            Assert.Equal(0, Wizyta(opis).Rows.Count);
        }

        // an entry made for a service order, opened again from the calendar: its window knows the order
        [Fact]
        public void WizytaZleceniaOtwartaZeSwoimZleceniem()
        {
            Serwis();
            string opis = "Zlecenie " + Guid.NewGuid().ToString("N").Substring(0, 8);
            long zlId = 880000000 + DateTime.Now.Ticks % 1000000;
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_SerZlecenia (zl_id, zl_nrpelny) values (" + zlId + ", 'Z/" + zlId + "')");
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_SerKalendarz (zlk_id, zlk_nr, zlk_przeznaczenie, zlk_stanowisko, zlk_start, zlk_stop, zlk_polowek, zlk_pojazd, zlk_status, zlk_rodzaj, zlk_platnikid, zlk_del, zlk_zgloszenieKlienta, zlk_typ, zlk_zlid, zlk_kR, zlk_kG, zlk_kB, zlk_trasa, zlk_data_wpisu) "
                + "select isnull(max(zlk_id),0)+1, isnull(max(zlk_nr),0)+1, 'Samochody', 2, 203103101000, 203103101200, 0, -1, '', '', 0, 0, '" + opis + "', 'Wizyta', " + zlId + ", 255, 255, 255, 0, getdate() from zenvodor_wyp_SerKalendarz");
            string id = Wizyta(opis).Rows[0]["zlk_id"].ToString();
            string zlecenie = null;
            ProgramFixture.NaWatkuOkien(() =>
            {
                var w = ProgramFixture.Pokaz(new Program.KalendarzSerwisAdd { dodawanie = false, rez_nr = id });
                zlecenie = ProgramFixture.Pole<TextBox>(w, "textZlId").Text;
                w.Close();
            });
            Assert.Equal(zlId.ToString(), zlecenie);
        }

        [Fact]
        public void PrzesunietaIUsunietaWizyta()
        {
            Serwis();
            DateTime dzien = new DateTime(2031, 3, 7);
            string opis = "Przesun " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // a leave of 10:00-12:00 at the station of the calendar's first row, as the entry window writes it
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_SerKalendarz (zlk_id, zlk_nr, zlk_przeznaczenie, zlk_stanowisko, zlk_start, zlk_stop, zlk_polowek, zlk_pojazd, zlk_status, zlk_rodzaj, zlk_platnikid, zlk_del, zlk_zgloszenieKlienta, zlk_typ, zlk_kR, zlk_kG, zlk_kB, zlk_trasa, zlk_data_wpisu) "
                + "select isnull(max(zlk_id),0)+1, isnull(max(zlk_nr),0)+1, 'Samochody', 2, 203103071000, 203103071200, 0, -1, '', '', -999999999, 0, '" + opis + "', 'Urlop', 255, 255, 255, 0, getdate() from zenvodor_wyp_SerKalendarz");
            string id = Wizyta(opis).Rows[0]["zlk_id"].ToString();

            // dragged on the time line to 14:00-16:00 and the change confirmed
            ProgramFixture.NaWatkuOkien(() =>
            {
                var k = new Program.KalendarzSerwis();
                k.Show();
                ProgramFixture.Pole<DateTimePicker>(k, "dtKalOd").Value = dzien;
                ProgramFixture.Wywolaj(k, "tBtCalTimeLine_Click", null, null);
                var cal = ProgramFixture.Pole<CalendarView>(k, "calendarView1");
                var app = cal.CalendarModel.Appointments.First(a => a.Id.ToString() == id);
                cal.TimeLineViewScrollStartDate = app.StartTime;
                app.IsSelected = true;
                cal.Refresh();
                app.StartTime = dzien.AddHours(14);
                app.EndTime = dzien.AddHours(16);
                ProgramFixture.Wywolaj(k, "calendarView1_AppointmentViewChanged", cal, new AppointmentViewChangedEventArgs(app));
                k.Close();
            }, ProgramFixture.Odpowiedz(DialogResult.Yes));
            DataTable dt = Wizyta(opis);
            Assert.Equal("203103071400", dt.Rows[0]["zlk_start"].ToString());
            Assert.Equal("203103071600", dt.Rows[0]["zlk_stop"].ToString());

            // picked in the table and deleted
            ProgramFixture.NaWatkuOkien(() =>
            {
                var k = new Program.KalendarzSerwis();
                k.Show();
                ProgramFixture.Wywolaj(k, "tBtGrid_Click", null, null);
                ProgramFixture.Pole<DateTimePicker>(k, "dtKalOd").Value = dzien;
                var dgv = ProgramFixture.Pole<DataGridView>(k, "dgvKalenSerwis");
                dgv.CurrentCell = dgv.Rows[0].Cells["2031-03-07 14.00"];
                ProgramFixture.Wywolaj(k, "tBtUsun_Click", null, null);
                k.Close();
            }, ProgramFixture.Odpowiedz(DialogResult.Yes));
            Assert.Equal(0, Wizyta(opis).Rows.Count);
        }

        [Fact]
        public void UstawieniaKalendarzaZapisane()
        {
            Serwis();
            double interwal = 0;
            ProgramFixture.NaWatkuOkien(() =>
            {
                var u = new Program.KalendzrzSerwisUstawienia { tryb = "kalendarzserwis" };
                u.Show();
                ProgramFixture.Pole<ComboBox>(u, "nrCzynneSkok").SelectedItem = "skok: 30 min.";
                ProgramFixture.Pole<ComboBox>(u, "nrCzynneDni").SelectedItem = "dni: Pn-Pt";
                ProgramFixture.Pole<CheckBox>(u, "chKolorTypPod").Checked = false;
                ProgramFixture.Wywolaj(u, "button1_Click", null, null);
                u.Close();

                // the calendar opened next steps its time line by them
                var k = new Program.KalendarzSerwis();
                k.Show();
                interwal = ProgramFixture.Pole<CalendarView>(k, "calendarView1").TimeLineInterval;
                k.Close();
            });
            Assert.Equal("skok: 30 min.", ProgramFixture.Ustawienie("oknoTerminarzCzynneSkok"));
            Assert.Equal("dni: Pn-Pt", ProgramFixture.Ustawienie("oknoTerminarzCzynneDni"));
            Assert.Equal(false, ProgramFixture.Ustawienie("oknoTerminarzSprawdzajZajetosc"));
            Assert.Equal(30, interwal);
        }

        // a tyre storage order added from the tyre list: the Standard edition (no licence) refuses to save it
        [Fact]
        public void ZlecenieOponWWersjiStandardNiezapisane()
        {
            Serwis();
            int id = 880000 + new Random().Next(9999);
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                var o = ProgramFixture.Pokaz(new Program.opony());
                ProgramFixture.Klik(o, "btDodaj");
                o.Close();
            }, ProgramFixture.Obsluz<Program.oponyZlecenieAdd>(w =>
            {
                // client and vehicle as their lists hand them over, the shelf, kept for half a year
                ProgramFixture.Pole<TextBox>(w, "textKhId").Text = id.ToString();
                ProgramFixture.Pole<TextBox>(w, "textPojID").Text = id.ToString();
                ProgramFixture.Pole<ComboBox>(w, "Polka0").Text = "R" + id;
                var od = ProgramFixture.Pole<DateTimePicker>(w, "dtKalOd");
                ProgramFixture.Pole<DateTimePicker>(w, "dtKalDo").Value = od.Value.AddMonths(6);
                ProgramFixture.Wywolaj(w, "btZapisz_Click_1", null, EventArgs.Empty);
            }));
            Assert.Contains("Opcja dostępna tylko w wersji PRO.", komunikaty);
            Assert.Equal(0, ProgramFixture.Zapytanie("select zlo_id from zenvodor_wyp_SerOpony where zlo_khid=" + id).Rows.Count);
        }

        [Fact]
        public void WizytaTimeZenvodorZapisana()
        {
            Serwis();
            ProgramFixture.Ustaw("programWybrany", "TimeZENVODOR");
            int st = 770000 + new Random().Next(9999);
            ProgramFixture.Wykonaj("insert into zenvodor_wyp_SerStanowiska (zls_id, zls_nazwa, zls_oddzial, zls_przeznaczenie, zls_del, zls_program) values (" + st + ", 'Fotel " + st + "', '', 'Samochody', 0, 'TimeZENVODOR')");
            string opis = "Strzyzenie " + st;
            bool zapisano = false;
            var komunikaty = ProgramFixture.NaWatkuOkien(() =>
            {
                // as the TimeZENVODOR tab opens it on a free slot: day, station, hours
                var w = new Program.TimeZENVODORWizytaAdd();
                w.kolozWizytTimeZENVODOR = System.Drawing.Color.LightSkyBlue;
                w.dtKalOd.Value = new DateTime(2031, 4, 2);
                w.dtKalDo.Value = new DateTime(2031, 4, 2);
                w.rez_stanowiskoId = st.ToString();
                w.dtKalOdG.Text = "09.00";
                w.dtKalDoG.Text = "10.00";
                w.Show();
                Application.DoEvents();
                w.textKhId.Text = "1";
                w.rZgloszenieKlienta.Text = opis;
                ProgramFixture.Wywolaj(w, "btZapisz_Click", null, null);
                zapisano = w.DialogResult == DialogResult.OK;
                if (!w.IsDisposed) w.Close();
            });
            ProgramFixture.Ustaw("programWybrany", "SerwisGT");
            DataTable dt = Wizyta(opis);
            Assert.True(zapisano && dt.Rows.Count == 1, string.Join(" | ", komunikaty));
            Assert.Equal(st.ToString(), dt.Rows[0]["zlk_stanowisko"].ToString());
            Assert.Equal("203104020900", dt.Rows[0]["zlk_start"].ToString());
            Assert.Equal("203104021000", dt.Rows[0]["zlk_stop"].ToString());
        }
    }
}
