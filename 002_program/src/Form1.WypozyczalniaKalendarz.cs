/*
 * Event handlers on the main form for several modules: the notification panel (mark read, delete,
 * postpone by an hour, open, refresh settings), the rental calendar and its filters, context menus
 * for rental and service lists, sales filters, and the JPK menu. Most handlers change a database
 * row, a control or a stored setting and then refresh by calling pcPowiadomieniaOdswiez_Click or
 * btSzukaj_Click with null arguments. Filter handlers also set the shared flag
 * budujTabelaRezerwacjaKalendarz before searching. Several handlers do nothing while the shared
 * wczytuje flag is set. User choices are written to Properties.Settings.Default and saved right
 * away.
 */
using System;
using DevComponents.DotNetBar; 
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using Microsoft.Win32;
using System.IO;
using System.IO.Ports;
using System.Xml.Linq;

using System.Data.OleDb;
using System.Drawing.Printing;

using DevComponents.Schedule.Model; 
using DevComponents.DotNetBar.Schedule; 

namespace Program
{
    //partial wykonuje sie razem z Form1.Designer.cs
    public partial class Form1 : Form
    {

        #region Powiadomienia

        /// <summary>
        /// Adds one read-receipt row for each selected notification, holding the notification id,
        /// the current program user and the server time from GETDATE(). One connection is opened
        /// before the loop and used for every insert.
        /// </summary>
        private void pcPowiadomieniaOdczytane_Click(object sender, EventArgs e)
        {
            SqlConnection myConnection = new SqlConnection(Properties.Settings.Default.connectString);
            myConnection.Open();
            string command;
            SqlCommand myCommand2;

            foreach (DataGridViewRow row in dgvPowiadomienia.SelectedRows)
            {
                command = "Insert into [zenvodor_wyp_powiadomieniaOdczytane] ([powo_powId],[powo_powUzytkownikId],powo_odczytane)"
                    + " VALUES (@powId,@uzytkownikId,GETDATE() )";

                myCommand2 = new SqlCommand(command, myConnection);
                // The id is read from the row's pow_id cell as text and sent as a parameter, so
                // the SQL text itself does not change from row to row.
                myCommand2.Parameters.AddWithValue("@powId", row.Cells["pow_id"].Value.ToString());
                myCommand2.Parameters.AddWithValue("@uzytkownikId", Properties.Settings.Default.programUzytkownikId);
                myCommand2.ExecuteNonQuery();
            }
            myConnection.Close();

            //odznaczanie
            dgvPowiadomienia.MultiSelect = false;
            // MultiSelect is set back to true right away so that the user can still select several
            // rows after the selection has been cleared.
            dgvPowiadomienia.MultiSelect = true;
            // Null sender and args are passed, so the refresh handler must not depend on them.
            pcPowiadomieniaOdswiez_Click(null, null);
        
        }
        /// <summary>
        /// Deletes the selected notifications after the user confirms. Rows whose pow_doktyp is
        /// "Systemowa" are skipped and only get an information message, so the user has to mark
        /// them as read instead. For example, with three rows selected and two of them system rows,
        /// one message appears and one notification is deleted.
        /// </summary>
        private void pcPowiadomieniaDelete_Click(object sender, EventArgs e)
        {
            // MessageBoxDefaultButton.Button2 makes "No" the default, so pressing Enter does not
            // delete. The text warns that deleting removes the notification for every user.
            if (MessageBox.Show("Usunąć " + dgvPowiadomienia.SelectedRows.Count.ToString() + " powiadomień."
                + "\r\nUsuwasz powiadomienie wszystkim użytkownikom, aby nie usunąc Oznacz jako przeczytane", "Usuń powiadomienia",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                SqlConnection myConnection = new SqlConnection(Properties.Settings.Default.connectString);
                myConnection.Open();
                // Counts the system rows that have shown the message, so the message appears at
                // most once per click however many system rows are selected.
                int typSystemowa=0;

                foreach (DataGridViewRow row in dgvPowiadomienia.SelectedRows)
                {
                    if (row.Cells["pow_doktyp"].Value.ToString() == "Systemowa")
                    {
                        if (typSystemowa == 0)
                        {
                            MessageBox.Show("Wiadomości systemowe oznacz jako przeczytane.", "Informacja systemowa");
                            typSystemowa++;
                        }
                    }
                    else
                    {
                        // One batch of three statements shares @powId and @uzytkownikId. It
                        // deletes the notification, then this user's receipt for it, then any of
                        // this user's receipts whose notification no longer exists, which also
                        // removes receipts left behind by earlier deletions.
                        string command = " delete from  [zenvodor_wyp_powiadomienia] where pow_id= @powId"
                           + " delete from  [zenvodor_wyp_powiadomieniaOdczytane] where powo_powId =@powId"
                           + " and powo_powUzytkownikId = @uzytkownikId"
                           + " delete from  [zenvodor_wyp_powiadomieniaOdczytane] where powo_powId not in (select pow_id from zenvodor_wyp_powiadomienia)"
                           + " and powo_powUzytkownikId = @uzytkownikId ";

                        SqlCommand myCommand2 = new SqlCommand(command, myConnection);
                        myCommand2.Parameters.AddWithValue("@powId", row.Cells["pow_id"].Value.ToString());
                        myCommand2.Parameters.AddWithValue("@uzytkownikId", Properties.Settings.Default.programUzytkownikId);
                        myCommand2.ExecuteNonQuery();
                    }
                }
                // The connection is closed only after the loop, so every selected row uses the
                // same open connection.
                myConnection.Close();

                //odznaczanie
                dgvPowiadomienia.MultiSelect = false;
                dgvPowiadomienia.MultiSelect = true;
                pcPowiadomieniaOdswiez_Click(null, null);
            }
        }
        private void dgvPowiadomienia_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //Edytuj powiadomienie
            pcPowiadomieniaPopraw_Click(null, null);
        }
        /// <summary>
        /// Reloads the list first and then shows the panel as a 100x30 strip at the top right, 30
        /// pixels from the form's right edge. For example, a form 1200 wide places it at X = 1200 -
        /// 100 - 30 = 1070, Y = 1.
        /// </summary>
        private void powiadomieniaOtwórzF9ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //otwórz okienko
            pcPowiadomieniaOdswiez_Click(null, null);

            // The minimise icon is set to the load image while the panel is shown collapsed.
            pcPowiadomieniaMin.Image = Properties.Resources.load;

            panelPowiadomienia.Size = new System.Drawing.Size(100, 30);
            panelPowiadomienia.Location = new System.Drawing.Point(this.Width - panelPowiadomienia.Width - 30, 1);
            panelPowiadomienia.Visible = true;
            panelPowiadomienia.BringToFront();
        } 
        /// <summary>
        /// After the settings dialog closes, the panel is collapsed through
        /// pcPowiadomieniaMin_Click and the timer is set from the stored value in seconds. 0 stops
        /// automatic refresh. 60 gives an Interval of 60 000 ms.
        /// </summary>
        private void powiadomieniaUstawieniaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            UstawieniaAutomatycznePowiadomienia a = new UstawieniaAutomatycznePowiadomienia();
            a.ShowDialog(); 
            pcPowiadomieniaMin_Click(null, null);
            if (Properties.Settings.Default.PanelPowiadomieniaOdswiez == 0) { timerPowiadomienia.Stop(); }
            else {
                timerPowiadomienia.Interval = 1000 * Properties.Settings.Default.PanelPowiadomieniaOdswiez;
                timerPowiadomienia.Start();
            } 
        }
        private void pcPowiadomieniaIcon_Click(object sender, EventArgs e)
        {
            pcPowiadomieniaMin_Click(null, null);
        }
        private void chPowiadomieniaOdczytane_MouseClick(object sender, MouseEventArgs e)
        {
            pcPowiadomieniaOdswiez_Click(null, null);
        }
        /// <summary>
        /// Postpones the selected notifications by setting pow_data to the local time one hour from
        /// now, in yyyyMMddHHmm form. For example, 14:30 becomes a value ending in 1530. The value
        /// is built inside the loop and put into the SQL as a numeric literal.
        /// </summary>
        private void pcPowiadomieniaGodzinaAdd_Click(object sender, EventArgs e)
        {
            // Any exception ends the handler without a message. Rows already updated stay changed,
            // and the refresh is skipped.
            try
            {
                SqlConnection myConnection = new SqlConnection(Properties.Settings.Default.connectString);
                myConnection.Open();

                foreach (DataGridViewRow row in dgvPowiadomienia.SelectedRows)
                {
                    string command = "update [zenvodor_wyp_powiadomienia] set pow_data=" + DateTime.Now.AddHours(1).ToString("yyyyMMddHHmm")
                        +" where pow_id=@powId";
                    SqlCommand myCommand2 = new SqlCommand(command, myConnection);
                    myCommand2.Parameters.AddWithValue("@powId", row.Cells["pow_id"].Value.ToString());
                    myCommand2.ExecuteNonQuery();
                }
                myConnection.Close();

                //odznaczanie
                dgvPowiadomienia.MultiSelect = false;
                dgvPowiadomienia.MultiSelect = true;
                pcPowiadomieniaOdswiez_Click(null, null);

            }
            catch { }
        }
        #endregion


        #region Wypozyczalnia

        /// <summary>
        /// The calendar view buttons follow the same steps: clear the date selection, run
        /// datyWypozyczalniaWgListyZapis, store "Widok dni" and the view name in settings, switch
        /// SelectedView, then search. The timeline button also reapplies the timeline range through
        /// chWypSkokMiesiaca_CheckedChanged before searching.
        /// </summary>
        private void btWypKalLiniaCzasu_Click(object sender, EventArgs e)
        {
            calendarView1.DateSelectionStart = null;
            calendarView1.DateSelectionEnd = null;
            datyWypozyczalniaWgListyZapis();
            Properties.Settings.Default.tabelaRezerwacjeTypLista = "Widok dni";
            // Settings are saved after each assignment, so the list type is stored even if a later
            // step throws.
            Properties.Settings.Default.Save();
            widoki.Text = Properties.Settings.Default.tabelaRezerwacjeTypLista;
            Properties.Settings.Default.tabelaRezerwacjeTypListaWidok = "Linia czasu";
            Properties.Settings.Default.Save();
            calendarView1.SelectedView = eCalendarView.TimeLine;
            // Runs after SelectedView becomes TimeLine, so the period, interval and start/end
            // dates apply to the view that is now active.
            chWypSkokMiesiaca_CheckedChanged(null, null);
            btSzukaj_Click(null, null);
        }
        private void btWypKalDzien_Click(object sender, EventArgs e)
        {
            calendarView1.DateSelectionStart = null;
            calendarView1.DateSelectionEnd = null;
            datyWypozyczalniaWgListyZapis();
            Properties.Settings.Default.tabelaRezerwacjeTypLista = "Widok dni";
            Properties.Settings.Default.Save();
            widoki.Text = Properties.Settings.Default.tabelaRezerwacjeTypLista;
            Properties.Settings.Default.tabelaRezerwacjeTypListaWidok = "Dzień";
            Properties.Settings.Default.Save();
            calendarView1.SelectedView = eCalendarView.Day; 
            btSzukaj_Click(null, null);
        }
        private void btWypKalTydzien_Click(object sender, EventArgs e)
        {
            calendarView1.DateSelectionStart = null;
            calendarView1.DateSelectionEnd = null;
            datyWypozyczalniaWgListyZapis();
            Properties.Settings.Default.tabelaRezerwacjeTypLista = "Widok dni";
            Properties.Settings.Default.Save();
            widoki.Text = Properties.Settings.Default.tabelaRezerwacjeTypLista;
            Properties.Settings.Default.tabelaRezerwacjeTypListaWidok = "Tydzień";
            Properties.Settings.Default.Save();
            calendarView1.SelectedView = eCalendarView.Week; 
            btSzukaj_Click(null, null);
        }
        private void btWypKalMiesiac_Click(object sender, EventArgs e)
        {
            calendarView1.DateSelectionStart = null;
            calendarView1.DateSelectionEnd = null;
            datyWypozyczalniaWgListyZapis();
            Properties.Settings.Default.tabelaRezerwacjeTypLista = "Widok dni";
            Properties.Settings.Default.Save();
            widoki.Text = Properties.Settings.Default.tabelaRezerwacjeTypLista;
            Properties.Settings.Default.tabelaRezerwacjeTypListaWidok = "Miesiąc";
            Properties.Settings.Default.Save();
            calendarView1.SelectedView = eCalendarView.Month; 
            btSzukaj_Click(null, null);
        }
        private void btWypKalRok_Click(object sender, EventArgs e)
        {
            calendarView1.DateSelectionStart = null;
            calendarView1.DateSelectionEnd = null;
            datyWypozyczalniaWgListyZapis();
            Properties.Settings.Default.tabelaRezerwacjeTypLista = "Widok dni";
            Properties.Settings.Default.Save();
            widoki.Text = Properties.Settings.Default.tabelaRezerwacjeTypLista;
            Properties.Settings.Default.tabelaRezerwacjeTypListaWidok = "Rok";
            Properties.Settings.Default.Save();
            calendarView1.SelectedView = eCalendarView.Year;
            btSzukaj_Click(null, null);
        }
        /// <summary>
        /// Unlike the other view buttons, this one leaves the date selection and
        /// calendarView1.SelectedView as they are. It only stores "Tabela" as the view and
        /// searches.
        /// </summary>
        private void btWypKalTabela_Click(object sender, EventArgs e)
        {
            datyWypozyczalniaWgListyZapis();
            Properties.Settings.Default.tabelaRezerwacjeTypLista = "Widok dni";
            Properties.Settings.Default.Save();
            widoki.Text = Properties.Settings.Default.tabelaRezerwacjeTypLista;
            Properties.Settings.Default.tabelaRezerwacjeTypListaWidok = "Tabela";
            Properties.Settings.Default.Save();
            btSzukaj_Click(null, null);
        }
        private void chWypGodzRobocze_CheckedChanged(object sender, EventArgs e)
        {
            if (chWypGodzRobocze.Checked)
            {
                calendarView1.ShowOnlyWorkDayHours = true;
            }
            else
            {
                calendarView1.ShowOnlyWorkDayHours = false;
            }
        }
        /// <summary>
        /// When the click is on an appointment, details load only if its Id converts to a positive
        /// int. Clicks that are not on an AppointmentView always load details. In both cases the
        /// scroll bar is then nudged three times.
        /// </summary>
        private void calendarView1_ItemClick(object sender, EventArgs e)
        {
            AppointmentView a = sender as AppointmentView;
            if (a != null)
            {
                Appointment a1 = a.Appointment;
                // Convert.ToInt32 throws if the Id is not numeric text, so ids must be whole
                // numbers.
                if (Convert.ToInt32(a1.Id) > 0)
                {
                    szczegolyRezerwacja();
                }
            }
            else
            {
                szczegolyRezerwacja();
            }
            scrollBarCalendarz(3, "calendarView1_ItemClick");
        }
        /// <summary>
        /// Moves the calendar's vertical scroll bar down by one and back, ileRazyScrollBarCalendarz
        /// times. This happens only in the rental module, only while the calendar is visible and
        /// only when both window settings are on. Each step leaves the position where it was.
        /// </summary>
        private void scrollBarCalendarz(int ileRazyScrollBarCalendarz, string ktoOstatni)
        {
            //werjcia przy nastawieniach
            if (Properties.Settings.Default.programWybrany == "Wypożyczalnia"
                    && calendarView1.Visible
                    && Properties.Settings.Default.oknoWypozyczalniaScrollPosredni
                    && Properties.Settings.Default.oknoWypozyczalniaRokMc)
            {
                for (int i = 0; i < ileRazyScrollBarCalendarz; i++)
                {
                    try
                    {
                        // Decreasing first fails when Value is already at the minimum. The catch
                        // then tries the opposite order.
                        calendarView1.VScrollBar.Value = calendarView1.VScrollBar.Value - 1;
                        calendarView1.VScrollBar.Value = calendarView1.VScrollBar.Value + 1;
                    }
                    catch
                    {
                        // Each step of the reverse order has its own try, so a scroll bar that
                        // cannot move either way is left unchanged without an error.
                        try { calendarView1.VScrollBar.Value = calendarView1.VScrollBar.Value + 1; }catch { }
                        try { calendarView1.VScrollBar.Value = calendarView1.VScrollBar.Value - 1; }catch { }
                    }
                }
            }
        }
        /// <summary>
        /// Loads details for every mouse click on the calendar, with no check on what was clicked,
        /// then nudges the scroll bar.
        /// </summary>
        private void calendarView1_MouseClick(object sender, MouseEventArgs e)
        {
            szczegolyRezerwacja();
            scrollBarCalendarz(3, "calendarView1_MouseClick");
        }
        /// <summary>
        /// The rental context menu opens at the cursor's screen position, and only when the right
        /// button is released over an appointment that is already selected.
        /// </summary>
        private void calendarView1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (sender is AppointmentView)
                {
                    AppointmentView apptView = sender as AppointmentView;
                    if (apptView.IsSelected)
                        contextMenuWypozyczalnia.Show(MousePosition.X, MousePosition.Y);
                }
            }
        }
        private void AppointmentViewMouseUp(Object sender)
        {
        }
        /// <summary>
        /// Date and text changes only mark the table for rebuilding. The search runs later, when a
        /// filter or view handler calls btSzukaj_Click.
        /// </summary>
        private void dtRezOd_ValueChanged(object sender, EventArgs e)
        {
            budujTabelaRezerwacjaKalendarz = true;
        }
        private void dtRezDo_ValueChanged(object sender, EventArgs e)
        {
            budujTabelaRezerwacjaKalendarz = true;
        }
        private void textSymbolPoj_TextChanged(object sender, EventArgs e)
        {
            budujTabelaRezerwacjaKalendarz = true;
        }
        /// <summary>
        /// Marks the table for rebuilding and searches. The combo is black when it shows the "all"
        /// entry, which has a leading space, and blue otherwise to show that the filter is active.
        /// Focus then goes back to the list if it is visible, or else to the calendar.
        /// </summary>
        private void cbRodzaj_SelectedIndexChanged(object sender, EventArgs e)
        {
            budujTabelaRezerwacjaKalendarz = true;
            btSzukaj_Click(null, null);

            if (cbRodzaj.Text == " Wszystkie") cbRodzaj.ForeColor = Color.Black; else cbRodzaj.ForeColor = Color.Blue;
            //ustawienie focus
            if (dgvZlecenia.Visible) { dgvZlecenia.Select(); }
            else if (calendarView1.Visible) { calendarView1.Select(); }
        }
        private void cbNadwozie_SelectedIndexChanged(object sender, EventArgs e)
        {
            budujTabelaRezerwacjaKalendarz = true;
            btSzukaj_Click(null, null);
            if (cbNadwozie.Text == " Wszystkie") cbNadwozie.ForeColor = Color.Black; else cbNadwozie.ForeColor = Color.Blue;
            //ustawienie focus
            if (dgvZlecenia.Visible) { dgvZlecenia.Select(); }
            else if (calendarView1.Visible) { calendarView1.Select(); }
        }
        private void cbPaliwo_SelectedIndexChanged(object sender, EventArgs e)
        {
            budujTabelaRezerwacjaKalendarz = true;
            btSzukaj_Click(null, null);
            if (cbPaliwo.Text == " Wszystkie") cbPaliwo.ForeColor = Color.Black; else cbPaliwo.ForeColor = Color.Blue;
            //ustawienie focus
            if (dgvZlecenia.Visible) { dgvZlecenia.Select(); }
            else if (calendarView1.Visible) { calendarView1.Select(); }
        }
        private void calendarView1_ItemDoubleClick(object sender, MouseEventArgs e)
        {
            ribbonButton8_Click(null, null);
        }
        /// <summary>
        /// Does nothing while wczytuje is set. When checked, the timeline shows 15-day steps
        /// starting on 1 January of dtRezOd's year. When unchecked, the timeline runs from dtRezOd
        /// to dtRezDo with their times dropped, and then ustawnieniaKalendarza is called.
        /// </summary>
        private void chWypSkokMiesiaca_CheckedChanged(object sender, EventArgs e)
        {
            if (wczytuje) { return; }
            if (chWypSkokMiesiaca.Checked)
            {
                calendarView1.TimeLinePeriod = eTimeLinePeriod.Days;
                calendarView1.TimeLineInterval = 15;
                calendarView1.TimeLineViewStartDate = new DateTime(dtRezOd.Value.Year, 1, 1);
                // The end is YearViewStartDate plus one year, minus one day, plus the
                // tabelaRezerwacjeDoczytujPrzod months. With a year view starting on 1 January and
                // a setting of 2, the end falls on the last day of February of the next year.
                calendarView1.TimeLineViewEndDate = calendarView1.YearViewStartDate.AddYears(1).AddDays(-1).AddMonths(Properties.Settings.Default.tabelaRezerwacjeDoczytujPrzod);
            }
            else
            {
                calendarView1.TimeLineViewStartDate = new DateTime(dtRezOd.Value.Year, dtRezOd.Value.Month, dtRezOd.Value.Day);
                // The same number of extra months from the setting is added after dtRezDo. For
                // example, a setting of 1 moves an end on the 10th to the 10th of the following
                // month.
                calendarView1.TimeLineViewEndDate = new DateTime(dtRezDo.Value.Year, dtRezDo.Value.Month, dtRezDo.Value.Day).AddMonths(Properties.Settings.Default.tabelaRezerwacjeDoczytujPrzod);
                ustawnieniaKalendarza();
            }
        }
        /// <summary>
        /// The state is stored on MouseClick rather than CheckedChanged. Changes made in code or
        /// with the keyboard are not saved.
        /// </summary>
        private void chWypSkokMiesiaca_MouseClick(object sender, MouseEventArgs e)
        {
            Properties.Settings.Default.oknoWypozyczalniaCzynneSkokCoMiesiac = chWypSkokMiesiaca.Checked;
            Properties.Settings.Default.Save();
        }
        private void calendarView1_TimeLineViewStartDateChanged(object sender, DateChangeEventArgs e)
        {
            try
            {
                if (calendarView1.TimeLineViewStartDate < dtRezOd.Value)
                {
                }
            }
            catch
            {

            }
        }
        private void calendarView1_TimeLineViewEndDateChanged(object sender, DateChangeEventArgs e)
        {
            try
            {
            }
            catch
            {

            }
        }
        /// <summary>
        /// Stores the selected text of the reservation-list range, then searches with it.
        /// </summary>
        private void dtRezListaDoData_SelectedIndexChanged(object sender, EventArgs e)
        {
            //lista rezerwacji dniowego ograniczenia od -do 
            Properties.Settings.Default.tabelaRezListaRezerwOgraniczenie = dtRezListaDoData.Text;
            Properties.Settings.Default.Save();
            btSzukaj_Click(null, null);
        }
        /// <summary>
        /// The "all" text for this combo is " Wszystkie gr.cenowe", so the colour check differs
        /// from the other filters.
        /// </summary>
        private void cbWypGrCenowa_SelectedIndexChanged(object sender, EventArgs e)
        {
            budujTabelaRezerwacjaKalendarz = true;
            btSzukaj_Click(null, null);
            if (cbWypGrCenowa.Text == " Wszystkie gr.cenowe") cbWypGrCenowa.ForeColor = Color.Black; else cbWypGrCenowa.ForeColor = Color.Blue;
            //ustawienie focus
            if (dgvZlecenia.Visible) { dgvZlecenia.Select(); }
            else if (calendarView1.Visible) { calendarView1.Select(); }
        }
        /// <summary>
        /// With no vehicle id in the details, an error tooltip stays next to the icon for 5
        /// seconds. Otherwise pojazdyAdd opens in edit mode for that id, and the list refreshes
        /// after the dialog closes. Exceptions from the dialog or the refresh are suppressed.
        /// </summary>
        private void pcSzczWypEditPoj_Click(object sender, EventArgs e)
        {
            if (wypSzczWypPojId.Text == "")
            {
                toolTip11.ToolTipTitle = "Uwaga";
                toolTip11.ToolTipIcon = ToolTipIcon.Error;
                toolTip11.Show("Nie wybrano do rezerwacji", pcSzczWypEditPoj, pcSzczWypEditPoj.Width, 0, 5000);
            }
            else
            {
                try
                {
                    pojazdyAdd a = new pojazdyAdd();
                    a.dodawanie = false;
                    a.id_pojazdu = wypSzczWypPojId.Text;
                    a.ShowDialog();
                    try{btSzukaj_Click(null, null);}catch { }
                    
                    
                }
                catch { }
                    
               
            }
        }
        private void laWypSzczRezPojazd_Click(object sender, EventArgs e)
        {
            pcSzczWypEditPoj_Click(null, null);
        }
        /// <summary>
        /// Picking the "---" separator puts back the all-branches text and returns without a
        /// search, so the separator never acts as a filter value.
        /// </summary>
        private void cbWypOddzial_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbWypOddzial.Text == "---")
            {
                cbWypOddzial.Text = " Wszystkie oddziały";
                return;
            }
            budujTabelaRezerwacjaKalendarz = true;
            btSzukaj_Click(null, null);
            if (cbWypOddzial.Text == " Wszystkie oddziały") cbWypOddzial.ForeColor = Color.Black; else cbWypOddzial.ForeColor = Color.Blue;
            //ustawienie focus
            if (dgvZlecenia.Visible) { dgvZlecenia.Select(); }
            else if (calendarView1.Visible) { calendarView1.Select(); }
        }
        /// <summary>
        /// The reservation type, status, contract and availability filters search without setting
        /// budujTabelaRezerwacjaKalendarz.
        /// </summary>
        private void cbRezRodzaj_SelectedIndexChanged(object sender, EventArgs e)
        {
            btSzukaj_Click(null, null);
        }
        private void cbRezStatus_SelectedIndexChanged(object sender, EventArgs e)
        { 
            btSzukaj_Click(null, null);
            if (cbRezStatus.Text == " Wszystkie") cbRezStatus.ForeColor = Color.Black; else cbRezStatus.ForeColor = Color.Blue;
            //ustawienie focus
            if (dgvZlecenia.Visible) { dgvZlecenia.Select(); }
            else if (calendarView1.Visible) { calendarView1.Select(); }
        }
        private void cbWypUmowyDoRez_SelectedIndexChanged(object sender, EventArgs e)
        {
            btSzukaj_Click(null, null);
            if (cbWypUmowyDoRez.Text == " Wszystkie") cbWypUmowyDoRez.ForeColor = Color.Black; else cbWypUmowyDoRez.ForeColor = Color.Blue;
            //ustawienie focus
            if (dgvZlecenia.Visible) { dgvZlecenia.Select(); }
            else if (calendarView1.Visible) { calendarView1.Select(); }
        } 
        private void chWypDodatkoweRezerwacje_CheckedChanged(object sender, EventArgs e)
        {
            btSzukaj_Click(null, null);
        }
        private void chWypDostepne_CheckedChanged(object sender, EventArgs e)
        {
            btSzukaj_Click(null, null);
        }
        private void dtWypGodzOd_SelectedIndexChanged(object sender, EventArgs e)
        {
            btSzukaj_Click(null, null);
        }
        #endregion

        #region SerwisGT i Optyk .. KontekstowyStrip i KontekstowyStrip

        /// <summary>
        /// Chooses the service or optician grid from programWybrany and copies the first line of
        /// the current row's Klient cell into that module's client filter. When incremental search
        /// is off, the handler reloads the list right away, passing the current zl_id. If that
        /// fails, it reloads with "0".
        /// </summary>
        private void zleceniaWybranegoKlientaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //pobieranie wybrnaego klienta
            DataGridView dgvPokaz = null;
            if (Properties.Settings.Default.programWybrany == "SerwisGT") { dgvPokaz = dgvSerwisGt; }
            else if (Properties.Settings.Default.programWybrany == "Optyk" || Properties.Settings.Default.programWybrany == "Produkcja") { dgvPokaz = dgvOptyk; }

            // The Klient cell can hold several lines. Only the text before the first '\n' is used,
            // so "Name\nPhone" gives "Name".
            string[] klientA = dgvPokaz.CurrentRow.Cells["Klient"].FormattedValue.ToString().Split('\n');

            if (Properties.Settings.Default.programWybrany == "SerwisGT") { tZlecKlient.Text = klientA[0]; }
            else if (Properties.Settings.Default.programWybrany == "Optyk" || Properties.Settings.Default.programWybrany == "Produkcja"){tOptKlient.Text = klientA[0];}

            //wyszukiwanie
            if (!Properties.Settings.Default.filtrySzukaniePrzyrostowe)
            {
                if (Properties.Settings.Default.programWybrany == "SerwisGT")
                {
                    try
                    {
                        TabelaSerwisZlecenia(dgvPokaz.CurrentRow.Cells["zl_id"].Value.ToString());
                    }catch{ TabelaSerwisZlecenia("0");}
                }
                else if (Properties.Settings.Default.programWybrany == "Optyk" || Properties.Settings.Default.programWybrany == "Produkcja")
                {
                    try
                    {
                        TabelaOptykZlecenia(dgvPokaz.CurrentRow.Cells["zl_id"].Value.ToString());
                    }catch{ TabelaOptykZlecenia("0");}
                }
            }
        }
       
        #endregion

        #region Wypożyczalnia rezerwacja kontekstoweStrip strip

        /// <summary>
        /// On a right click the clicked cell becomes current before details load, so the details
        /// and the menu belong to that row. A header click has index -1, so Rows[-1] throws. The
        /// catch then skips the menu.
        /// </summary>
        private void dgvZleceniaLista_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                try
                {
                    this.dgvZleceniaLista.CurrentCell = this.dgvZleceniaLista.Rows[e.RowIndex].Cells[e.ColumnIndex];

                    szczegolyRezerwacja();
                    contextMenuWypozyczalnia.Show(MousePosition.X, MousePosition.Y);
                }
                catch { }
            }
        }
        /// <summary>
        /// Each of these menu items only calls the matching ribbon button handler, so its behaviour
        /// is defined there.
        /// </summary>
        private void generujUmowęToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ribbonButton172_Click(null, null);
        }
        private void rozliczUmowęToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ribbonButton169_Click(null, null);
        }
        private void drukujRezerwacjęToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ribbonButton20_Click(null, null);
        }
        private void drukujUmowęToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ribbonButton23_Click(null, null);
        }
        private void powielRezerwacjęToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ribbonButton173_Click(null, null);
        }
        /// <summary>
        /// Opens the status dialog only when wybraneID("0") converts to a positive int. The list
        /// refreshes only when the dialog closes with OK.
        /// </summary>
        private void zmieńStatusRezerwacjiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(wybraneID("0")) > 0)
            {
                rezerwacjaStatus r = new rezerwacjaStatus();
                r.idRezerwacji = wybraneID("0");
                r.Text = "Rezerwacja nr: " + r.idRezerwacji;
                r.ShowDialog();
                if (r.DialogResult == DialogResult.OK)
                {
                    btSzukaj_Click(null, null);
                }
            }
        }

        //na listy z serwisGT i Optyk
        private void dgvZlecenia_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                try
                {
                    // Same pattern as the rental list: the current cell is moved to the clicked
                    // cell first, and header clicks end in the empty catch.
                    this.dgvZlecenia.CurrentCell = this.dgvZlecenia.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    szczegolyRezerwacja();
                    contextMenuWypozyczalnia.Show(MousePosition.X, MousePosition.Y);
                }
                catch { }
            }
        }

        #endregion

        #region Sprzedaz powiazania i filtry

        /// <summary>
        /// The sales filters search again only when the form is not loading and programWspolpraca
        /// equals the stand-alone mode text. In other modes a change waits for an explicit search.
        /// </summary>
        private void cbSprzedazWystawil_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!wczytuje && Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                btSprzedazSzukaj_Click(null, null);
            }
        }
        private void cbSprzedazKategoria_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!wczytuje && Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                btSprzedazSzukaj_Click(null, null);
            }
        }
        private void cbSprzedazPowiazanie_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!wczytuje && Properties.Settings.Default.programWspolpraca == "Tryb samodzielny ValraNex")
            {
                btSprzedazSzukaj_Click(null, null);
            }
        }
        #endregion

        #region JPK SIMPLE i JPK FA
        /// <summary>
        /// Opens the settings window at the stored size with tryb set to "JPK".
        /// </summary>
        private void jPKUstawieniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Ustawienia us = new Ustawienia();
            us.Size = Properties.Settings.Default.OknoUstawienia;
            us.tryb = "JPK";
            us.ShowDialog();
        }
        /// <summary>
        /// Three checks run in order: the permission check, then the standard edition, then the
        /// subscription date. The date check compares yyyyMMdd numbers, so a stored value equal to
        /// today's still passes and the last day counts as active.
        /// </summary>
        private void jPKFAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!uprawnieniaOdczt("000000000"))
            {
                MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (Properties.Settings.Default.programStandard){MessageBox.Show("Opcja dostępna tylko w wersji PRO.");}
            else 
            {
                if (Properties.Settings.Default.programAbonamentData < Convert.ToInt64(DateTime.Now.ToString("yyyyMMdd")))
                { MessageBox.Show("Abonament na ulepszenia wygasł,\r\nopcja dostępna tylko dla posiadaczy aktywnego abonamentu."); }
                else
                {
                    // Each argument is wrapped in double quotes with a leading space, giving `
                    // "<connection string>" "JPK_FA"`, so a connection string that contains spaces
                    // stays one argument.
                    String arg = "";
                    arg = arg + " \"" + Properties.Settings.Default.connectString + "\"";
                    arg = arg + " \"JPK_FA\"";
                    string fn = Application.StartupPath + "\\jpk\\jpk.exe";

                    Process m_Process = new Process();
                    m_Process.StartInfo.Arguments = arg;
                    m_Process.StartInfo.FileName = fn;
                    // The working directory is the jpk folder under the application's startup
                    // path. The process is started without waiting for it to finish.
                    m_Process.StartInfo.WorkingDirectory = Path.GetDirectoryName(fn);
                    m_Process.Start(); 
                } 

            } 
        }
        #endregion
    }
}
