/*
 * Loads workstations and scheduled visits for the current calendar view from SQL Server and draws
 * them in the DevComponents calendar control. tabela_rezerwacjeCalendarz picks a date window from
 * the view mode in settings, optionally resetting the view to the date pickers first. It then
 * fills the owner rows from the workstation table, runs one of four visit queries chosen by the
 * sqlProgram setting, and passes each row to dodajWizyteKalendarz. Owner rows and visits are
 * linked only by an identical text key built from the workstation name and id, so both places that
 * build it must stay in step. After loading it restores the timeline scroll position, reselects
 * the previously chosen visit and pads the timeline with blank rows.
 */
using DevComponents.Schedule.Model;
using System;
using System.Drawing;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace Program
{
    public partial class KalendarzSerwis : Form
    {
        //Zbudowanie tabeli rezerwacji Calendarz
        void tabela_rezerwacjeCalendarz(string dataStart, string dataStop, bool buduj)
        {
            // Nothing is queried while the calendar is hidden, so the caller's dates are ignored
            // in that case.
            if (!calendarView1.Visible) return;
            // The currently selected visit id is captured before the appointments are cleared, so
            // it can be reselected after the reload.
            string idSelect = wybraneID("0");
            // Fallback scroll position, used only if reading the current timeline scroll start
            // throws.
            DateTime data = new DateTime(1990, 1, 1, 1, 1, 1);
            try
            {
                // Remembering the current scroll position lets a plain refresh (buduj false) put
                // the timeline back where the user left it.
                data = calendarView1.TimeLineViewScrollStartDate;
            }
            catch { }

            // Only one of the view branches can match the setting; if none matches, the caller's
            // dataStart and dataStop are used unchanged.
            if (Program.Properties.Settings.Default.oknoTerminarzWidok == "Linia czasu")
            {
                // With buduj set, the view is rebuilt from the date pickers instead of keeping its
                // own range.
                if (buduj) {
                    calendarView1.TimeLineViewStartDate = dtKalOd.Value;
                    calendarView1.TimeLineViewEndDate=dtKalDo.Value;

                    // Either branch scrolls to the opening hour (oknoTerminarzCzynneOd) on the
                    // first shown day, replacing the remembered position.
                    if (dtKalOd.Value.Date == DateTime.Now.Date)
                        data = new DateTime(DateTime.Now.Year,DateTime.Now.Month, DateTime.Now.Day, Properties.Settings.Default.oknoTerminarzCzynneOd, 0, 0);
                    else
                        data = new DateTime(dtKalOd.Value.Year, dtKalOd.Value.Month, dtKalOd.Value.Day, Properties.Settings.Default.oknoTerminarzCzynneOd, 0, 0);
                }

                // The timeline loads one month before and three months after its visible range, so
                // nearby scrolling already has visits loaded.
                dataStart = calendarView1.TimeLineViewStartDate.AddMonths(-1).ToString("yyyyMMdd");
                dataStop = calendarView1.TimeLineViewEndDate.AddMonths(3).ToString("yyyyMMdd");
            }

            if (Program.Properties.Settings.Default.oknoTerminarzWidok == "Dzień") {
                if (buduj) {
                    calendarView1.DayViewDate = dtKalOd.Value;
                }
                // Day view loads a single day: start and stop are the same date, widened below to
                // 0000 and 2359.
                dataStart = calendarView1.DayViewDate.ToString("yyyyMMdd");
                dataStop = calendarView1.DayViewDate.ToString("yyyyMMdd");
            }

            if (Program.Properties.Settings.Default.oknoTerminarzWidok == "Tydzień")
            {
                if (buduj) {
                    // A week is the picked day plus the following six days, seven days inclusive.
                    calendarView1.WeekViewStartDate = dtKalOd.Value;
                    calendarView1.WeekViewEndDate = dtKalOd.Value.AddDays(6);
                }
                dataStart = calendarView1.WeekViewStartDate.ToString("yyyyMMdd");
                dataStop = calendarView1.WeekViewEndDate.ToString("yyyyMMdd");
            }

            if (Program.Properties.Settings.Default.oknoTerminarzWidok == "Miesiąc")
            {
                if (buduj) {
                    // Month view always starts on the 1st of the picked month, and its end is the
                    // 1st of the next month, so that whole day is also loaded.
                    calendarView1.MonthViewStartDate = new DateTime(dtKalOd.Value.Year, dtKalOd.Value.Month, 1);
                    calendarView1.MonthViewEndDate = calendarView1.MonthViewStartDate.AddMonths(1);
                }
                dataStart = calendarView1.MonthViewStartDate.ToString("yyyyMMdd");
                dataStop = calendarView1.MonthViewEndDate.ToString("yyyyMMdd");
            }

            if (Program.Properties.Settings.Default.oknoTerminarzWidok == "Rok")
            {
                if (buduj) {
                    // The year runs from the 1st of the picked month to the day before that date
                    // one year on, i.e. the last day of the eleventh following month.
                    calendarView1.YearViewStartDate = new DateTime(dtKalOd.Value.Year, dtKalOd.Value.Month, 1);
                    calendarView1.YearViewEndDate = calendarView1.YearViewStartDate.AddYears(1).AddDays(-1);
                }
                dataStart = calendarView1.YearViewStartDate.ToString("yyyyMMdd");
                dataStop = calendarView1.YearViewEndDate.ToString("yyyyMMdd");
            }

            // The same connection object is opened here, closed, and reopened for the visit query
            // further down.
            SqlConnection cnn = new SqlConnection(polacz);
            cnn.Open();
            SqlDataAdapter sda = new SqlDataAdapter("select zls_id, zls_nazwa from zenvodor_wyp_SerStanowiska where zls_przeznaczenie =@przeznaczenie" +
                " and zls_oddzial = @oddzial" +
                " and zls_program=@program" +
                " and zls_del=0 order by zls_nazwa", cnn);
            // Each filter falls back to an empty string when its setting is null, which then
            // matches only rows stored with an empty value.
            sda.SelectCommand.Parameters.AddWithValue("@przeznaczenie", Program.Properties.Settings.Default.programWybranyPrzeznaczenie ?? "");
            sda.SelectCommand.Parameters.AddWithValue("@oddzial", Program.Properties.Settings.Default.ProgramSymbolZlec ?? "");
            sda.SelectCommand.Parameters.AddWithValue("@program", Program.Properties.Settings.Default.programWybrany ?? "");

            DataTable dt = new DataTable();
            sda.Fill(dt);
            cnn.Close();

            // Owners are rebuilt from scratch each time, so removed workstations disappear from
            // the view.
            calendarView1.DisplayedOwners.Clear();
            try
            {
                foreach(DataRow dr in dt.Rows)
                {
                    // Caps the owner list at the number of fetched rows.
                    if(calendarView1.DisplayedOwners.Count< dt.Rows.Count)
                        calendarView1.DisplayedOwners.Add(
                            "\r\n" +
                            dr[1].ToString()+
                            "\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n *[" +
                            dr[0].ToString() + "]");
                }
            }
            catch { }

            //Aktywuj kalendarz
            calendarView1.Enabled=true;
            // With no workstations the calendar is disabled and the user is told to fill the
            // workstation dictionary; the visit query still runs.
            if (calendarView1.DisplayedOwners.Count == 0)
            {
                calendarView1.Enabled = false;
                MessageBox.Show("Brak stanowisk do wyświetlenia, uzupełnij słownik stanowisk.");
            }


            // Times are stored as yyyyMMddHHmm numbers. The first half of the union takes visits
            // lying inside the window (start after dataStart+0000, stop at or before
            // dataStop+2359). The second half takes visits that span the window's start or end.
            // Dashes are stripped in case the caller passed dates with separators.
            cnn.Open();
            string komenda = "select * from zenvodor_wyp_SerKalendarz " +
                "left join zenvodor_wyp_SerZlecenia on zl_id=zlk_zlid " +
                "left join zenvodor_wyp__sl_zlecStatus on zl_status =zlecs_id " +
                "inner join zenvodor_wyp_SerStanowiska on zlk_stanowisko=zls_id " +
                "left join zenvodor_wyp_pojazdy on zlk_pojazd=poj_id " +
                "left join kh__Kontrahent on kh_Id=zlk_platnikid left join adr__Ewid on adr_IdObiektu=kh_id and kh_zablokowany<>1 and adr_TypAdresu=1 and kh_symbol not like '********************' " +

                " where zlk_start> " +
                dataStart.Replace("-", "") +
                "0000 and zlk_stop <= " +
                dataStop.Replace("-", "") +
                "2359 " +
                " and zls_oddzial=@oddzial" +
                " union all select * from zenvodor_wyp_SerKalendarz " +
                "left join zenvodor_wyp_SerZlecenia on zl_id=zlk_zlid " +
                "left join zenvodor_wyp__sl_zlecStatus on zl_status =zlecs_id " +
                "inner join zenvodor_wyp_SerStanowiska on zlk_stanowisko=zls_id " +
                "left join zenvodor_wyp_pojazdy on zlk_pojazd=poj_id " +
                "left join kh__Kontrahent on kh_Id=zlk_platnikid left join adr__Ewid on adr_IdObiektu=kh_id and kh_zablokowany<>1 and adr_TypAdresu=1 and kh_symbol not like '********************' " +
                " where ("+
                dataStart.Replace("-", "") +
                "0000 between zlk_start and zlk_stop or " +
                dataStop.Replace("-", "") +
                "2359 between zlk_start and zlk_stop ) " +
                " and zls_oddzial=@oddzial";

            // For this sqlProgram value the customer name comes from the Podmioty table's
            // NazwaSkrocona, aliased to adr_nazwa so the row loop reads it the same way. The inner
            // join drops visits without a matching payer.
            if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
            {
                komenda = "select NazwaSkrocona adr_nazwa, * from zenvodor_wyp_SerKalendarz " +
                "left join zenvodor_wyp_SerZlecenia on zl_id=zlk_zlid " +
                "left join zenvodor_wyp__sl_zlecStatus on zl_status =zlecs_id " +
                "inner join zenvodor_wyp_SerStanowiska on zlk_stanowisko=zls_id " +
                "left join zenvodor_wyp_pojazdy on zlk_pojazd=poj_id " +
                " inner join [ModelDanychContainer].[Podmioty] podm on zlk_platnikid=podm.id " +
                " where zlk_start> " +
                dataStart.Replace("-", "") +
                "0000 and zlk_stop <= " +
                dataStop.Replace("-", "") +
                "2359 " +
                " and zls_oddzial=@oddzial" +
                " union all select NazwaSkrocona adr_nazwa, * from zenvodor_wyp_SerKalendarz " +
                "left join zenvodor_wyp_SerZlecenia on zl_id=zlk_zlid " +
                "left join zenvodor_wyp__sl_zlecStatus on zl_status =zlecs_id " +
                "inner join zenvodor_wyp_SerStanowiska on zlk_stanowisko=zls_id " +
                "left join zenvodor_wyp_pojazdy on zlk_pojazd=poj_id " +
                " inner join [ModelDanychContainer].[Podmioty] podm on zlk_platnikid=podm.id " +
                " where (" +
                dataStart.Replace("-", "") +
                "0000 between zlk_start and zlk_stop or " +
                dataStop.Replace("-", "") +
                "2359 between zlk_start and zlk_stop ) " +
                " and zls_oddzial=@oddzial";
            }

            // In this mode kh_nazwa from the module's own contractor table is aliased to
            // adr_nazwa; the left join keeps visits with no payer.
            if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
            {
                komenda = "select kh_nazwa adr_nazwa, * from zenvodor_wyp_SerKalendarz " +
                "left join zenvodor_wyp_SerZlecenia on zl_id=zlk_zlid " +
                "left join zenvodor_wyp__sl_zlecStatus on zl_status =zlecs_id " +
                "inner join zenvodor_wyp_SerStanowiska on zlk_stanowisko=zls_id " +
                "left join zenvodor_wyp_pojazdy on zlk_pojazd=poj_id " +
                "left join zenvodor_wyp__kontrahenci on kh_Id=zlk_platnikid  and kh_symbol not like '********************'  " +
                " where zlk_start> " +
                dataStart.Replace("-", "") +
                "0000 and zlk_stop <= " +
                dataStop.Replace("-", "") +
                "2359 " +
                " and zls_oddzial=@oddzial" +
                " union all select kh_nazwa adr_nazwa, * from zenvodor_wyp_SerKalendarz " +
                "left join zenvodor_wyp_SerZlecenia on zl_id=zlk_zlid " +
                "left join zenvodor_wyp__sl_zlecStatus on zl_status =zlecs_id " +
                "inner join zenvodor_wyp_SerStanowiska on zlk_stanowisko=zls_id " +
                "left join zenvodor_wyp_pojazdy on zlk_pojazd=poj_id " +
                "left join zenvodor_wyp__kontrahenci on kh_Id=zlk_platnikid  and kh_symbol not like '********************'  " +
                " where (" +
                dataStart.Replace("-", "") +
                "0000 between zlk_start and zlk_stop or " +
                dataStop.Replace("-", "") +
                "2359 between zlk_start and zlk_stop )  " +
                " and zls_oddzial=@oddzial";
            }


            // Here the name stored on the visit itself (zlk_kontrahentNazwa) is used, so no
            // contractor table is joined.
            if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG")
            {
                komenda = "select zlk_kontrahentNazwa adr_nazwa, * from zenvodor_wyp_SerKalendarz " +
                "left join zenvodor_wyp_SerZlecenia on zl_id=zlk_zlid " +
                "left join zenvodor_wyp__sl_zlecStatus on zl_status =zlecs_id " +
                "inner join zenvodor_wyp_SerStanowiska on zlk_stanowisko=zls_id " +
                "left join zenvodor_wyp_pojazdy on zlk_pojazd=poj_id " +
                " where zlk_start> " +
                dataStart.Replace("-", "") +
                "0000 and zlk_stop <= " +
                dataStop.Replace("-", "") +
                "2359 " +
                " and zls_oddzial=@oddzial" +
                " union all select zlk_kontrahentNazwa adr_nazwa, * from zenvodor_wyp_SerKalendarz " +
                "left join zenvodor_wyp_SerZlecenia on zl_id=zlk_zlid " +
                "left join zenvodor_wyp__sl_zlecStatus on zl_status =zlecs_id " +
                "inner join zenvodor_wyp_SerStanowiska on zlk_stanowisko=zls_id " +
                "left join zenvodor_wyp_pojazdy on zlk_pojazd=poj_id " +
                " where (" +
                dataStart.Replace("-", "") +
                "0000 between zlk_start and zlk_stop or " +
                dataStop.Replace("-", "") +
                "2359 between zlk_start and zlk_stop )  " +
                " and zls_oddzial=@oddzial";
            }

            // Only @oddzial is parameterised; the dates are spliced into the text as numeric
            // literals.
            sda = new SqlDataAdapter(komenda,cnn);
            sda.SelectCommand.Parameters.AddWithValue("@oddzial", Program.Properties.Settings.Default.ProgramSymbolZlec ?? "");

            dt = new DataTable();
            sda.Fill(dt);
            cnn.Close();


            // Existing appointments are removed before re-adding, so each reload shows exactly the
            // fetched rows.
            calendarView1.CalendarModel.Appointments.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                // Each row is wrapped separately: a row with bad colour values or an unparsable
                // time is skipped without stopping the rest.
                try
                {
                    string kolorCategory = "brak";
                    // An empty zl_status means no linked order, because the left join gave null.
                    // Such a visit gets its own colour from zlk_kR/G/B, registered as a category
                    // keyed by zlk_id. Values outside 0–255 make FromArgb throw and the row is
                    // skipped.
                    if (dr["zl_status"].ToString() == "")
                    {
                        Color kol;
                        kol = Color.FromArgb(Convert.ToInt16(dr["zlk_kR"].ToString()), Convert.ToInt16(dr["zlk_kG"].ToString()), Convert.ToInt16(dr["zlk_kB"].ToString()));
                        calendarView1.CategoryColors.Add(new DevComponents.DotNetBar.Schedule.AppointmentCategoryColor(dr["zlk_id"].ToString(), Color.Black, Color.Black, new DevComponents.DotNetBar.Schedule.ColorDef(kol)));

                        kolorCategory= dr["zlk_id"].ToString();
                    }                 
                    else
                    {
                        // Visits tied to an order use a category key of status, type and subtype
                        // joined by commas.
                        kolorCategory = dr["zl_status"].ToString() + "," + dr["zl_rodzaj"].ToString() + "," + dr["zl_podtyp"].ToString();
                    }

                    string wzorzec1 = "yyyyMMddHHmm";
                    string temp = dr["zlk_start"].ToString();
                    string temp2 = dr["zlk_stop"].ToString();
                    // ParseExact needs exactly 12 digits; for example a value ending in 1430
                    // yields 14:30 on that day. Any other length throws and the row is dropped.
                    DateTime dataStart1 = DateTime.ParseExact(temp, wzorzec1, null);
                    DateTime dataStop1 = DateTime.ParseExact(temp2, wzorzec1, null);

                    // The subject has three lines: "(id) customer, tel.: phone", then plate, make
                    // and model, then the customer's report. The owner key must match the string
                    // added to DisplayedOwners character for character, including the newline
                    // padding, or the visit has no row to appear in.
                    dodajWizyteKalendarz(dataStart1, dataStop1,
                        "(" + dr["zlk_id"].ToString() + ") " + dr["adr_nazwa"].ToString() +
                        ", tel.: " + dr["zlk_tel"].ToString() +"\r\n" + dr["poj_nrrej"].ToString() + " " +
                        dr["poj_marka"].ToString() + " " + dr["poj_model"].ToString() + "\r\n" + dr["zlk_zgloszenieklienta"].ToString(),
                        "\r\n"+ dr["zls_Nazwa"].ToString() + "\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n *[" + dr["zls_id"].ToString()+"]",
                        kolorCategory  ,
                        Convert.ToInt32(dr["zlk_id"].ToString())
                        );

                }
                catch { }
            }

            try
            {
                // Restores the remembered or opening-hour scroll position after the appointments
                // have been rebuilt.
                calendarView1.TimeLineViewScrollStartDate = data;


                DateTime startDate = calendarView1.TimeLineViewStartDate;
                DateTime endDate = calendarView1.TimeLineViewEndDate;
                // Searching covers only the timeline's date range. Setting day to endDate stops
                // the loop once the current day's appointments are done. A non-numeric idSelect
                // throws and selection is simply skipped.
                for (DateTime day = startDate; day <= endDate; day = day.AddDays(1))
                {
                    DevComponents.Schedule.Model.Day d = calendarView1.CalendarModel.GetDay(day);
                    foreach (Appointment appointment in d.Appointments)
                    {
                        if (appointment.Id == Convert.ToInt32(idSelect))
                        {
                           
                            appointment.IsSelected = true;
                            day = endDate;
                        }
                    }
                }

            }
            catch { }

            try
            {
                // In the timeline, up to ten blank owner rows (key *[-99]) are added while the
                // control is taller than the rows already shown at oknoTerminarzWysokoscWierszy
                // each. For example, at 50 per row and 3 owners, rows keep being added while the
                // height exceeds 200, then 250, and so on.
                for (int i = 0; i < 10; i++)
                {
                    if (Program.Properties.Settings.Default.oknoTerminarzWidok == "Linia czasu" &&
                        calendarView1.Height > Program.Properties.Settings.Default.oknoTerminarzWysokoscWierszy * (calendarView1.DisplayedOwners.Count + 1))
                        calendarView1.DisplayedOwners.Add("\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n *[-99]");
                    else
                    {
                        break;
                    }
                }
            }
            catch { }


        }

        /// <summary>
        /// Builds one appointment and adds it to the calendar model. Id carries zlk_id so selection
        /// and later lookups can map back to the database row.
        /// </summary>
        void dodajWizyteKalendarz(DateTime dataStart, DateTime dataStop, string temat,string user, string kolorCategory,int id)
        {
            Appointment app1 = new Appointment();
            app1.Id = id;
            // OwnerKey decides which workstation row the visit is drawn in.
            app1.OwnerKey = user;
            app1.Subject = temat;
            app1.StartTime = dataStart;
            app1.EndTime = dataStop;

            app1.CategoryColor = kolorCategory;
            // Marks the time as busy and reuses the subject as the hover text.
            app1.TimeMarkedAs = Appointment.TimerMarkerBusy;
            app1.Tooltip = app1.Subject;

            // When the oknoTerminarzZmianaTerminu setting is off, the appointment is locked so it
            // cannot be moved or resized in the view.
            if (!Program.Properties.Settings.Default.oknoTerminarzZmianaTerminu)
                app1.Locked = true;
            else
                app1.Locked = false;

            calendarView1.CalendarModel.Appointments.Add(app1);
        }
    }
}
