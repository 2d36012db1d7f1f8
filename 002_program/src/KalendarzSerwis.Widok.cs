/*
 * Handles the calendar window's toolbar, date and mouse actions. View buttons store the chosen
 * view in settings, switch between grid and calendar and reload through
 * tabela_rezerwacjeCalendarz. Delete, add, edit and drag-to-reschedule write through SQL and then
 * refresh with btOdswiez_Click. Workstation ids come from the selected owner string by taking the
 * text after its last "[" and stripping brackets, matching the key format built when owners are
 * loaded. A text search fills a drop-down whose choice moves the start date.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;

using System.Xml.Xsl;

using System.Net.Mail;

using MySql.Data.MySqlClient;

using System.ServiceModel;


namespace Program
{
    public partial class KalendarzSerwis : Form
    {

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void tBtUsun_Click(object sender, EventArgs e)
        {
            // Stays "0" and result stays No unless the user confirms a selection, so nothing is
            // deleted without a Yes.
            string idWizyty = "0";
            DialogResult result = DialogResult.No;
            if (dgvKalenSerwis.Visible == true)
            {
                result = MessageBox.Show("Usunąć wizytę: " + this.wybraneID("0") + "?", "Usuń wizytę", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                idWizyty = this.wybraneID("0");

            }
            else
            {
                try
                {
                    // First() throws when nothing is selected; the catch leaves result at No, so
                    // the delete is skipped.
                    DevComponents.DotNetBar.Schedule.AppointmentView selectedAppointment = calendarView1.SelectedAppointments.First();
                    if (calendarView1.SelectedAppointments != null)
                    {
                        DevComponents.Schedule.Model.Appointment app = selectedAppointment.Appointment;
                        result = MessageBox.Show("Usunąć wizytę: " + app.Id.ToString() + "?", "Usuń wizytę", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                        idWizyty = app.Id.ToString();
                    }
                }
                catch { }
            }

            // Only the calendar row with this zlk_id is deleted; a database error is swallowed and
            // the refresh still runs.
            if (result == DialogResult.Yes)
            {
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                try
                {
                    string delete = "delete from [zenvodor_wyp_SerKalendarz] where zlk_id=@id";
                    SqlCommand cmd = new SqlCommand(delete, conn);
                    cmd.Parameters.AddWithValue("@id", idWizyty);
                    cmd.ExecuteNonQuery();
                }
                catch { }
                conn.Close();
                if (wczytuje == false)
                {
                    btOdswiez_Click(null, null);
                }
            }

        }

        private void tBtGrid_Click(object sender, EventArgs e)
        {
            // "Tabela" matches none of the five calendar view names, so the next Load falls
            // through to the grid branch.
            Properties.Settings.Default.oknoTerminarzWidok = "Tabela";
            Properties.Settings.Default.Save();
            calendarView1.Visible = false;
            dgvKalenSerwis.Visible = true;
            btOdswiez_Click(null, null);
        }


        private void tBtCalTimeLine_Click(object sender, EventArgs e)
        {
            // Timeline-only layout: owner tabs 200 pixels wide laid out horizontally, and rows
            // stretched to fill the height.
            calendarView1.TimeLineMultiUserTabWidth = 200;
            calendarView1.TimeLineMultiUserTabOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            calendarView1.TimeLineStretchRowHeight = true;
            Properties.Settings.Default.oknoTerminarzWidok = "Linia czasu";
            Properties.Settings.Default.Save();
            dgvKalenSerwis.Visible = false;
            calendarView1.Visible = true;
            calendarView1.SelectedView = DevComponents.DotNetBar.Schedule.eCalendarView.TimeLine;
            // Skipped during start-up, since Load triggers the first load itself. The
            // dash-stripped picker texts are passed as the range, though the loader replaces them
            // for each calendar view.
            if (wczytuje == false)
            {
                tabela_rezerwacjeCalendarz(dtKalOd.Text.Replace("-", ""), dtKalDo.Text.Replace("-", ""), true);
            }
        }



        #region Toolstrip i wybótr Grid vs Calendar
        private void tBtCalDzien_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.oknoTerminarzWidok = "Dzień";
            Properties.Settings.Default.Save();
            dgvKalenSerwis.Visible = false;
            calendarView1.Visible = true;
            calendarView1.SelectedView = DevComponents.DotNetBar.Schedule.eCalendarView.Day;
            if (wczytuje == false)
            {
                tabela_rezerwacjeCalendarz(dtKalOd.Text.Replace("-", ""), dtKalDo.Text.Replace("-", ""), true);
            }
        }

        private void tBtCalTydzien_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.oknoTerminarzWidok = "Tydzień";
            Properties.Settings.Default.Save();
            dgvKalenSerwis.Visible = false;
            calendarView1.Visible = true;
            calendarView1.SelectedView = DevComponents.DotNetBar.Schedule.eCalendarView.Week;
            if (wczytuje == false)
            {
                tabela_rezerwacjeCalendarz(dtKalOd.Text.Replace("-", ""), dtKalDo.Text.Replace("-", ""), true);
            }
        }

        private void tBtCalMiesiac_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.oknoTerminarzWidok = "Miesiąc";
            Properties.Settings.Default.Save();
            dgvKalenSerwis.Visible = false;
            calendarView1.Visible = true;
            calendarView1.SelectedView = DevComponents.DotNetBar.Schedule.eCalendarView.Month;
            if (wczytuje == false)
            {
                tabela_rezerwacjeCalendarz(dtKalOd.Text.Replace("-", ""), dtKalDo.Text.Replace("-", ""), true);
            }

        }

        private void tBtCalRok_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.oknoTerminarzWidok = "Rok";
            Properties.Settings.Default.Save();
            dgvKalenSerwis.Visible = false;
            calendarView1.Visible = true;
            calendarView1.SelectedView = DevComponents.DotNetBar.Schedule.eCalendarView.Year;
            if (wczytuje == false)
            {
                tabela_rezerwacjeCalendarz(dtKalOd.Text.Replace("-", ""), dtKalDo.Text.Replace("-", ""), true);
            }
        }
        #endregion

        private void dtKalDo_ValueChanged(object sender, EventArgs e)
        {
            monthCalendar1.SelectionStart = dtKalOd.Value;
            monthCalendar1.SelectionEnd = dtKalDo.Value;
            // Keeps the end date at start plus (days − 1), e.g. 7 days starting on the 10th ends
            // on the 16th.
            dtKalDo.Value = dtKalOd.Value.AddDays(Convert.ToDouble(nrDniPlus.Value - 1));

            if (wczytuje == false)
            {
                // Outside start-up both the calendar and the grid are reloaded.
                tabela_rezerwacjeCalendarz(dtKalOd.Text.Replace("-", ""), dtKalDo.Text.Replace("-", ""), true);
                tabela_rezerwacje();
            }
        }
        #region Dodawanie Rezerwacji w kalendarzu

        private void calendarView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Parses the owner key, e.g. "… *[12]" splits on "[" with a last piece "12]" giving
            // "12". With no owner selected ToString throws and "0" is used.
            string wybraneId = "0";
            try
            {
                string zwrot = calendarView1.SelectedOwner.ToString();
                string[] words = zwrot.Split(new[] { "[" }, System.StringSplitOptions.None);
                foreach (var word in words)
                {
                    wybraneId = word.Replace("[", "").Replace("]", "");
                }
            }
            catch { wybraneId = "0"; }

            // Filler rows keyed -99 open no dialog.
            if (wybraneId == "-99")
            {
            }
            else
            {
                KalendarzSerwisAdd wb = new KalendarzSerwisAdd();

                try
                {
                    // The casts throw when no time range is selected, and the dialog is then
                    // dropped without being shown.
                    wb.dtKalOd.Value = (DateTime)calendarView1.DateSelectionStart;
                    wb.dtKalDo.Value = (DateTime)calendarView1.DateSelectionEnd;
                }
                catch
                {
                    return;
                }
                try
                {
                    wb.rez_stanowiskoId = wybraneId;
                    wb.cbStanowiska.SelectedValue = wb.rez_stanowiskoId;
                    wb.dtKalOdG.Text = calendarView1.DateSelectionStart.Value.ToString("HH") + "." + calendarView1.DateSelectionStart.Value.ToString("mm");
                    wb.dtKalDoG.Text = calendarView1.DateSelectionEnd.Value.ToString("HH") + "." + calendarView1.DateSelectionEnd.Value.ToString("mm");
                }
                catch
                {
                    wb.rez_stanowiskoId = "0";
                }

                // While a web visit is pending (its add button enabled), its client, vehicle,
                // issue, phone and email prefill the new booking.
                if (buWizytaDodaj.Enabled)
                {
                    if (textIdKh.Text != "")
                    {
                        wb.textKhId.Text = textIdKh.Text;
                        wb.lbSymbol.Text = laZnalezionoKhDaneSymbol.Text;
                        wb.lbNazwa.Text = laZnalezionoKhDaneNazwa.Text;

                    }
                    if (textIdPoj.Text != "")
                    {
                        wb.textPojID.Text = textIdPoj.Text;
                        wb.textPojNrRej.Text = laZnalezionoPojNrrej.Text;
                        wb.textPojMarka.Text = laZnalezionoPojMarka.Text;
                        wb.textPojModel.Text = laZnalezionoPojModel.Text;
                    }
                    wb.rZgloszenieKlienta.Text = textUsterka.Text;
                    wb.textZlTelefon.Text = textTel.Text;
                    wb.textEmail.Text = textEmail.Text;
                }
                wb.kolozWizyt = this.kolozWizyt;

                wb.ShowDialog();

                if (wb.DialogResult == DialogResult.OK)
                {
                    if (wczytuje == false)
                    {
                        btOdswiez_Click(null, null);
                    }

                    // After a save the user may mark the web visit as read: with internet access
                    // the remote row wi_wId gets status 1 and the add button is disabled, so the
                    // same visit is not offered again.
                    if (buWizytaDodaj.Enabled)
                    {
                        DialogResult sl = MessageBox.Show("Dodano wizytę z www czy zmienić status na Odczytane", "Zmiana stausu wizyty www", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (sl == DialogResult.Yes)
                        {
                            if (!czyJestInternet())
                            {
                                MessageBox.Show("Brak dostępu do internetu");
                                return;
                            }
                            buWizytaDodaj.Enabled = false;
                            MySqlConnection con_web = new MySqlConnection("server=db.example;database=serwis_zlecenia;uid=<db_user>;password=<db_password>; connectiontimeout = 5");
                            con_web.Open();
                            MySqlCommand cmd_web = new MySqlCommand("", con_web);
                            cmd_web = new MySqlCommand("update zl_wizyty set wi_wstatus=1 where wi_wId=@id", con_web);
                            cmd_web.Parameters.AddWithValue("@id", textWizytaId.Text);
                            cmd_web.ExecuteNonQuery();


                            con_web.Close();
                        }
                    }

                }

            }

        }

        private void calendarView1_ItemDoubleClick(object sender, MouseEventArgs e)
        {
            KalendarzSerwisAdd wb = new KalendarzSerwisAdd();
            wb.dodawanie = false;
            DevComponents.DotNetBar.Schedule.AppointmentView view = sender as DevComponents.DotNetBar.Schedule.AppointmentView;
            if (view != null)
            {
                DevComponents.Schedule.Model.Appointment item = view.Appointment;
                wb.rez_nr = item.Id.ToString();

                // Only a positive appointment id opens the edit dialog in change mode.
                if (Convert.ToInt64(wb.rez_nr) > 0)
                {
                    wb.kolozWizyt = this.kolozWizyt;

                    wb.ShowDialog();
                    if (wb.DialogResult == DialogResult.OK)
                    {
                        if (wczytuje == false)
                        {
                            btOdswiez_Click(null, null);
                        }
                    }
                }
            }
        }
        #endregion

        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
            monthCalendar1_DateChanged(null, null);
        }

        #region Zmiana Terminu rezerwacji
        /// <summary>
        /// Runs after a drag or resize and asks before saving. Either way the final refresh reloads
        /// from the database, so a declined or rejected move snaps back to the stored times.
        /// </summary>
        private void calendarView1_AppointmentViewChanged(object sender, DevComponents.DotNetBar.Schedule.AppointmentViewChangedEventArgs e)
        {
            DevComponents.DotNetBar.Schedule.AppointmentView selectedAppointment = calendarView1.SelectedAppointments.First();
            if (selectedAppointment != null)
            {
                DevComponents.Schedule.Model.Appointment app = selectedAppointment.Appointment;
                DialogResult s = MessageBox.Show("Zmieniłeś termin wizyty nr: " + app.Id.ToString() + "\r\n\r\nZapisać zmiany?", "Zmiana terminu wizyty", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (s == DialogResult.Yes)
                {


                    // With occupancy checking on, a conflict cancels the save and reloads at once.
                    if (Properties.Settings.Default.oknoTerminarzSprawdzajZajetosc == true)
                    {
                        if (sprawdzTermin(app.Id.ToString(), app.StartTime.ToString("yyyyMMddHHmm"), app.EndTime.ToString("yyyyMMddHHmm")) == false)
                        {
                            btOdswiez_Click(null, null);
                            return;
                        }
                    }

                    try
                    {
                        SqlConnection conn = new SqlConnection(Properties.Settings.Default.connectString);
                        SqlCommand cmd = new SqlCommand("update [zenvodor_wyp_SerKalendarz] set [zlk_start]=@start, [zlk_stop]=@stop where zlk_id=@id", conn);
                        // Times are stored as yyyyMMddHHmm numbers, e.g. 14:30 ends in 1430.
                        cmd.Parameters.AddWithValue("@start", Convert.ToInt64(app.StartTime.ToString("yyyyMMddHHmm")));
                        cmd.Parameters.AddWithValue("@stop", Convert.ToInt64(app.EndTime.ToString("yyyyMMddHHmm")));
                        cmd.Parameters.AddWithValue("@id", app.Id.ToString());

                        // A failed Open is swallowed; ExecuteNonQuery then throws and the outer
                        // catch shows the error message.
                        try
                        {
                            conn.Open();
                        }
                        catch
                        { }
                        cmd.ExecuteNonQuery();
                        try
                        {
                            conn.Close();
                        }
                        catch
                        { }
                    }
                    catch
                    {
                        MessageBox.Show("Błąd zmiany terminu wizyty.");
                    }


                }


                btOdswiez_Click(null, null);

            }


        }

        /// <summary>
        /// Returns false only when a conflicting booking is found; any exception returns true and
        /// the move goes ahead. The workstation comes from the selected owner, parsed as in the
        /// double-click handler.
        /// </summary>
        private bool sprawdzTermin(string idWizyty, string dataStart, string dataStop)
        {
            try
            {
                string wybraneId = "0";
                try
                {
                    string zwrot = calendarView1.SelectedOwner.ToString();
                    string[] words = zwrot.Split(new[] { "[" }, System.StringSplitOptions.None);
                    foreach (var word in words)
                    {
                        wybraneId = word.Replace("[", "").Replace("]", "");
                    }
                }
                catch { wybraneId = "0"; }

                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                // A conflict is another booking on the same workstation with stop after the new
                // start and start before the new stop. Touching edges are allowed, e.g. an
                // existing 0900–1000 and a new 1000–1100 give 1000 > 1000, which is false.
                string polecenie = "select * from ( select * from [zenvodor_wyp_SerKalendarz] where  zlk_stop> @dataStart  and zlk_stanowisko =@stanowisko and zlk_id <>@idWizyty ) as gg where zlk_start< @dataStop ";
                SqlDataAdapter SqlDataAdapter1 = new SqlDataAdapter(polecenie, conn);
                SqlDataAdapter1.SelectCommand.Parameters.AddWithValue("@dataStart", Convert.ToInt64(dataStart));
                SqlDataAdapter1.SelectCommand.Parameters.AddWithValue("@stanowisko", wybraneId);
                SqlDataAdapter1.SelectCommand.Parameters.AddWithValue("@idWizyty", idWizyty);
                SqlDataAdapter1.SelectCommand.Parameters.AddWithValue("@dataStop", Convert.ToInt64(dataStop));
                DataTable dt = new DataTable();
                SqlDataAdapter1.Fill(dt);
                conn.Close();
                if (dt.Rows.Count > 0)
                {
                    MessageBox.Show("Nie można zmienić terminu wizyty." + "\r\nTermin zajęty przez wizytę nr: " + dt.Rows[0]["zlk_id"].ToString() + "\r\nokres: " + dt.Rows[0]["zlk_start"].ToString() + " / " + dt.Rows[0]["zlk_stop"].ToString());
                    return false;
                }
                return true;
            }
            catch
            {
                return true;
            }

        }
        #endregion



        #region Wyszukiwanie terminarza po numeri rejestracji
        private void pcSzukaj_Click(object sender, EventArgs e)
        {
            // Set during the search so rebinding cbSzukaj does not let its selection handler move
            // the start date.
            wczytuje = true;
            if (textSzukaj.Text.Trim() != "")
            {

                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();

                // Each label starts with a 16-character date and time built from the numeric
                // zlk_start, followed by the plate and client. The searched text joins client
                // name, symbol, plate without spaces, make, model and VIN, repeated three times so
                // terms typed in a different order can still match across copies.
                string polecenie = @"select zlk_id id
,
 left (
convert(nvarchar(MAX), 
CONVERT(datetime,
substring(cast(zlk_start as varchar),0,9) +' '+substring(cast(zlk_start as varchar),9,2)+':'+substring(cast(zlk_start as varchar),11,2)
,110
) 
, 25),16)
 +' (' + replace(isnull(poj_nrrej,'Brak'),' Towary, usługi, wyposażenie','Brak')+') '+zlk_kontrahentNazwa start  
 from zenvodor_wyp_SerKalendarz left join zenvodor_wyp_pojazdy on zlk_pojazd=poj_id
 inner join zenvodor_wyp_SerStanowiska  on zlk_stanowisko=zls_id

where zls_oddzial=@oddzial 
and 
zlk_kontrahentNazwa+zlk_kontrahentSymbol+replace( isnull(poj_nrrej,''),' ','')+isnull(poj_marka,'')+isnull(poj_model,'')+isnull(poj_vin,'')
+zlk_kontrahentNazwa+zlk_kontrahentSymbol+replace( isnull(poj_nrrej,''),' ','')+isnull(poj_marka,'')+isnull(poj_model,'')+isnull(poj_vin,'')
+zlk_kontrahentNazwa+zlk_kontrahentSymbol+replace( isnull(poj_nrrej,''),' ','')+isnull(poj_marka,'')+isnull(poj_model,'')+isnull(poj_vin,'')
 like '%' + @szukaj + '%'
order by zlk_start desc ";

                SqlDataAdapter SqlDataAdapter1 = new SqlDataAdapter(polecenie, conn);
                // Spaces become % wildcards, so "abc 123" matches "abc" followed later by "123".
                SqlDataAdapter1.SelectCommand.Parameters.AddWithValue("@szukaj", textSzukaj.Text.Trim().Replace(" ", "%"));
                SqlDataAdapter1.SelectCommand.Parameters.AddWithValue("@oddzial", Properties.Settings.Default.ProgramSymbolZlec);
                DataTable dt = new DataTable();
                SqlDataAdapter1.Fill(dt);
                conn.Close();
                // Matches are listed newest first and dropped open; with none the box is hidden.
                if (dt.Rows.Count > 0)
                {
                    cbSzukaj.Visible = true;
                    cbSzukaj.DataSource = dt;
                    cbSzukaj.DisplayMember = "start";
                    cbSzukaj.ValueMember = "id";
                    cbSzukaj.DroppedDown = true;
                }
                else
                {
                    cbSzukaj.DataSource = null;
                    cbSzukaj.Visible = false;
                }
            }
            else
            {
                cbSzukaj.DataSource = null;
                cbSzukaj.Visible = false;
            }
            wczytuje = false;



        }

        private void pcCzysc_Click(object sender, EventArgs e)
        {
            textSzukaj.Text = "";
            // An empty search hides the list; the start date then returns to today.
            pcSzukaj_Click(null, null);
            dtKalOd.Value = DateTime.Today;
        }

        private void cbSzukaj_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The first 10 label characters are the date copied into dtKalOd; a shorter text
                // makes Substring throw, which the catch ignores.
                if (wczytuje == false)
                    dtKalOd.Text = cbSzukaj.Text.ToString().Substring(0, 10);
            }
            catch { }
        }




        #endregion
    }
}
