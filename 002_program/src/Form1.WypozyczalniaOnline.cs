/*
 * Drives the rental calendar's precision slider and the tab that lists reservations made on-line.
 * noweRezerwacje loads reservation rows for this account and branch from a remote MySQL buffer
 * table into dgvWypOnline. Clicking a row runs szczegolyWypOnline, which fills two labels from the
 * local SQL Server vehicle table. The SMS, e-mail and vehicle-edit handlers read those labels, and
 * "0" in the id label means no vehicle is loaded. Adding a reservation opens the Rezerwacja dialog
 * prefilled from the current grid row, can send notifications, and can mark the buffer row as
 * read, which reloads the list. Most failures are swallowed or shown as a "Nie wybrano rezerwacji"
 * tooltip.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Diagnostics;
using System.ServiceModel;
namespace Program
{
    public partial class Form1 : Form
    {
       
       
        private System.Windows.Forms.Ribbon ribbon1;
       
        private System.Windows.Forms.DataGridView dgvZlecenia;
        private System.Windows.Forms.TabControl tabZlecenia;
       
        private System.Windows.Forms.DateTimePicker dtRezOd;
        private System.Windows.Forms.DateTimePicker dtRezDo;
      
        private System.Windows.Forms.ToolTip toolTip1;
     
        private System.Windows.Forms.TrackBar trackBarPrecyzjaWypozyczalnia;
        private System.Windows.Forms.DataGridView dgvWypOnline;
        private System.Windows.Forms.Button btWypOnlineDodaj;
        private System.Windows.Forms.Button btWypOnlineOdczytane;
        private System.Windows.Forms.ToolStripStatusLabel statusForm1Rezerwacje;
        private System.Windows.Forms.Label laWypOnlinePojazd;
        private System.Windows.Forms.Button btWypOnlinePojEdit;
        /// <summary>
        /// Holds the vehicle id found by szczegolyWypOnline as text; "0" is the marker for no
        /// vehicle, and btWypOnlinePojEdit_Click refuses to open the editor while it holds that
        /// value.
        /// </summary>
        private System.Windows.Forms.Label laWypOnlinePojazdId;
        private System.Windows.Forms.Button btWypOnlineDodajKh;
        private System.Windows.Forms.Button btWypOnlineEmail1;
        private System.Windows.Forms.Button btWypOnlineEmail0;
        private System.Windows.Forms.Button btWypOnlineSms;
        /// <summary>
        /// When checked, noweRezerwacje drops its unread-only filter, so rows already marked as
        /// read are listed as well, and the new-reservation balloon is not shown.
        /// </summary>
        private System.Windows.Forms.CheckBox chWypOnlineOdczytane;
        private System.Windows.Forms.Button btWypWwwGps;
        /// <summary>
        /// Cleared by every precision change that reaches the shared tail of
        /// trackBarPrecyzjaWypozyczalnia_Scroll, so a month jump and a new precision are never
        /// active together.
        /// </summary>
        private System.Windows.Forms.CheckBox chWypSkokMiesiaca;

        //przewijanie paska z precyzja
        private void trackBarPrecyzjaWypozyczalnia_Scroll(object sender, EventArgs e)
        {
            // Value 2 is the hourly step. The step is stored as display text in settings, and in
            // the "Widok dni"/"Tabela" layout the visible range is narrowed around the date the
            // user is looking at.
            if (trackBarPrecyzjaWypozyczalnia.Value == 2)
            {
                Properties.Settings.Default.oknoWypozyczalniaCzynneSkok = "skok: 1 godz.";
                if (Program.Properties.Settings.Default.tabelaRezerwacjeTypLista == "Widok dni" && Program.Properties.Settings.Default.tabelaRezerwacjeTypListaWidok == "Tabela")
                {
                    try
                    {
                        // Takes the first ten characters of the current column header as date
                        // text, so the range starts at the column under the cursor. DateTimePicker
                        // parses the text when it is assigned.
                        dtRezOd.Text = dgvZlecenia.Columns[dgvZlecenia.CurrentCell.ColumnIndex].HeaderText.ToString().Substring(0, 10);
                    }
                    catch
                    {
                        // Reached when there is no current cell, the header is shorter than ten
                        // characters, or the text does not parse as a date; the range then starts
                        // at today's midnight.
                        dtRezOd.Value = new System.DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                    }

                    // The hourly view shows a window of three days from the chosen start, e.g. a
                    // start on day N ends on day N+3.
                    dtRezDo.Value = dtRezOd.Value.AddDays(3);
                }

                // A new ToolTip shows a three-second balloon at offset 50,50 from the slider,
                // while toolTip1 keeps a persistent hover text that records the current precision.
                ToolTip tooltip = new ToolTip();
                tooltip.ToolTipTitle = "Precyzja kalendarza";
                tooltip.ToolTipIcon = ToolTipIcon.Warning;
                tooltip.Show("1 godz.", trackBarPrecyzjaWypozyczalnia, 50, 50, 3000);
                toolTip1.SetToolTip(trackBarPrecyzjaWypozyczalnia, "Precyzja: 1 godz.");

            }
            else if (trackBarPrecyzjaWypozyczalnia.Value == 1)
            {
                // Unlike the hourly branch, this one exits while the form is loading, so no
                // setting is saved and no table reload runs for it.
                if (wczytuje) return; // podczas wczytywania okna formularza nie wykonuj przewijania
                Properties.Settings.Default.oknoWypozyczalniaCzynneSkok = "skok: Jak czynne";
                if (Program.Properties.Settings.Default.tabelaRezerwacjeTypLista == "Widok dni" && Program.Properties.Settings.Default.tabelaRezerwacjeTypListaWidok == "Tabela")
                {
                    // Resets the range to two days before today through 31 days after, a 33-day
                    // span counted from midnight.
                    dtRezOd.Value = new System.DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day).AddDays(-2);
                    dtRezDo.Value = new System.DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day).AddDays(31);
                }

                ToolTip tooltip = new ToolTip();
                tooltip.ToolTipTitle = "Precyzja kalendarza";
                tooltip.ToolTipIcon = ToolTipIcon.Warning;
                // The balloon text is built from the opening hours held in settings, so it reads
                // "Jak czynne" followed by the from and to values joined by a dash.
                tooltip.Show("Jak czynne " + Program.Properties.Settings.Default.oknoWypozyczalniaCzynneOd + "-" + Program.Properties.Settings.Default.oknoWypozyczalniaCzynneDo, trackBarPrecyzjaWypozyczalnia, 50, 50, 3000);
                toolTip1.SetToolTip(trackBarPrecyzjaWypozyczalnia, "Precyzja: Jak czynne " + Program.Properties.Settings.Default.oknoWypozyczalniaCzynneOd + "-" + Program.Properties.Settings.Default.oknoWypozyczalniaCzynneDo);

            }
            else if (trackBarPrecyzjaWypozyczalnia.Value == 0)
            {
                // Same load guard as the "Jak czynne" branch: during loading the 24-hour step is
                // neither saved nor applied.
                if (wczytuje) return; // podczas wczytywania okna formularza nie wykonuj przewijania
                Properties.Settings.Default.oknoWypozyczalniaCzynneSkok = "skok: 24 godz.";
                if (Program.Properties.Settings.Default.tabelaRezerwacjeTypLista == "Widok dni" && Program.Properties.Settings.Default.tabelaRezerwacjeTypListaWidok == "Tabela")
                {
                    // The daily step uses the same range as "Jak czynne": two days back and 31
                    // days ahead of today.
                    dtRezOd.Value = new System.DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day).AddDays(-2);
                    dtRezDo.Value = new System.DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day).AddDays(31);
                }
                ToolTip tooltip = new ToolTip();
                tooltip.ToolTipTitle = "Precyzja kalendarza";
                tooltip.ToolTipIcon = ToolTipIcon.Warning;
                tooltip.Show("24 godz.", trackBarPrecyzjaWypozyczalnia, 50, 50, 3000);
                toolTip1.SetToolTip(trackBarPrecyzjaWypozyczalnia, "Precyzja: 24 godz.");
            }
            // Shared tail for every slider value that did not return early. The step text is saved
            // before ustawnieniaKalendarza and tabela_rezerwacje(true) are called.
            chWypSkokMiesiaca.Checked = false;
            Program.Properties.Settings.Default.Save();
            ustawnieniaKalendarza();
            tabela_rezerwacje(true);
        }
  
        private void licencjaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            licencja okno = new licencja();
            okno.ShowDialog();
        }

        //rezerwacje z www
        private void noweRezerwacje(bool zakladka)
        {
            // Without an internet connection the method returns at once and leaves the grid and
            // status label as they were.
            if (!czyJestInternet()) return;

            // Today is formatted as yyyyMMdd and read as a number, so dates compare in numeric
            // order. A stored value below today's number means the subscription has lapsed, and
            // the remote query is skipped. A value equal to today still counts as valid.
            if (Properties.Settings.Default.programAbonamentData < Convert.ToInt64(DateTime.Now.ToString("yyyyMMdd")))
            {
                statusForm1Rezerwacje.Text = "Abonament wygasł |";
                statusForm1Rezerwacje.ForeColor = Color.Red;
            }
            else
            {
                // Builds the account key used in the remote table. SubiektNIP is the default,
                // wwwPanelId replaces it when it is non-empty, and demo mode adds "_demo". For
                // example, wwwPanelId "abc" in demo mode gives "abc_demo". The same rule is
                // repeated wherever the remote tables are touched.
                string id = Program.Properties.Settings.Default.SubiektNIP;
                if (Program.Properties.Settings.Default.wwwPanelId != "") id = Program.Properties.Settings.Default.wwwPanelId;
                if (Program.Properties.Settings.Default.Demo) id = id + "_demo";
                try
                {
                    // Fixed filter text appended to the query: by default only unread buffer rows
                    // are fetched; the checkbox empties it so all rows for the account and branch
                    // come back.
                    String sql2 = "and buf_odczytane=0";
                    if (chWypOnlineOdczytane.Checked) sql2 = "";
                    // The connection gives up after five seconds, so an unreachable server does
                    // not hang the window for long; the outer catch then swallows the failure.
                    MySql.Data.MySqlClient.MySqlConnection conn3 = new MySql.Data.MySqlClient.MySqlConnection("server=db.rental-panel.example;database=baza1072_serwis_zlecenia;uid=DB_USER;password=DB_PASSWORD; connectiontimeout = 5");
                    conn3.Open();
                    // Nested MySQL INSERT calls with length 0 add separators without removing
                    // characters, each position counted after the earlier inserts. Traced on
                    // "YYYYMMDDhhmm": a dash at 5, a dash at 8, a space at 11 and a dot at 14 give
                    // "YYYY-MM-DD hh.mm". The aliases (Od, Do, NIP, Nazwa, e-mail, Telefon…) are
                    // the column names that the other handlers look up in the grid.
                    string s8 =
                    " SELECT `buf_id` , `buf_pojId` , `buf_czas` Dodano , \r\nINSERT(INSERT(INSERT( INSERT(`buf_start`,5,0,'-'),8,0,'-'),11,0,' '),14,0,'.') Od, \r\nINSERT(INSERT(INSERT( INSERT(`buf_stop`,5,0,'-'),8,0,'-'),11,0,' '),14,0,'.') 'Do', \r\n`buf_nipKh` NIP, `buf_nazwa` Nazwa, `buf_kod` Kod,  `buf_miasto` Miasto, `buf_adres` Ulica, `buf_uwagi` Uwagi, `buf_email` 'e-mail', `buf_telefon` Telefon \r\nFROM `zl_pojazdyRezerwacjaBufor` where  buf_nipId=@nipId and buf_oddzial =@oddzial  " + sql2 + " order by buf_czas ";
                    MySql.Data.MySqlClient.MySqlDataAdapter cmd3 = new MySql.Data.MySqlClient.MySqlDataAdapter(s8, conn3);
                    // Account key and branch symbol are passed as parameters; only the fixed sql2
                    // fragment is concatenated into the text.
                    cmd3.SelectCommand.Parameters.AddWithValue("@nipId", id);
                    cmd3.SelectCommand.Parameters.AddWithValue("@oddzial", Program.Properties.Settings.Default.ProgramSymbolZlec);
                    DataTable dt3 = new DataTable();
                    cmd3.Fill(dt3);
                    conn3.Close();

                    dgvWypOnline.RowHeadersVisible = false;
                    dgvWypOnline.DataSource = dt3;
                    // The buffer row id and vehicle id stay in the data source and can still be
                    // read through Cells after the columns are hidden.
                    dgvWypOnline.Columns["buf_id"].Visible = false;
                    dgvWypOnline.Columns["buf_pojId"].Visible = false;

                    // The balloon, red status text and tab switch happen only in unread-only mode
                    // and only when at least one row came back.
                    if (dgvWypOnline.Rows.Count > 0 && (!chWypOnlineOdczytane.Checked))
                    {
                        try
                        {
                            toolTip11.ToolTipTitle = "Rezerwacje on-line";
                            toolTip11.ToolTipIcon = ToolTipIcon.Info;

                            toolTip11.Show("Istnieją nowe rezerwacje on-line\r\nilość: " + dgvWypOnline.Rows.Count.ToString() + "\r\nZobacz je w zakładce Rezerwacje on-line", ribbon1, 50, 50, 10000);
                            statusForm1Rezerwacje.Text = dgvWypOnline.Rows.Count.ToString() + " nowe rezerwacje on-line |";
                            statusForm1Rezerwacje.ForeColor = Color.Red;
                            statusForm1Rezerwacje.Visible = true;
                            // Loads the vehicle of the oldest row (the query orders by buf_czas)
                            // into the labels, then selects tab index 4, the on-line reservations
                            // page.
                            szczegolyWypOnline(dgvWypOnline.Rows[0].Cells["buf_pojId"].Value.ToString());
                            tabZlecenia.SelectedIndex = 4; // zakładka rezerwacje on-line
                        }
                        catch { }
                    }
                    else
                    {
                        // With nothing new, or when all rows are listed, the status is cleared and
                        // the labels go back to the "0" no-vehicle state.
                        statusForm1Rezerwacje.Text = "";
                        statusForm1Rezerwacje.ForeColor = Color.Black;
                        statusForm1Rezerwacje.Visible = false;
                        laWypOnlinePojazd.Text = "";
                        laWypOnlinePojazdId.Text = "0";

                    }
                }
                catch
                {
                }
            }
        }
  
       
        private void btWypOnlineWczytaj_Click(object sender, EventArgs e)
        {
            // Manual reload button; it uses the same path as the automatic check, including the
            // subscription and connection checks.
            noweRezerwacje(false);
        }
        //wyświetl szczegóły wybranej rezerwacji
        private void szczegolyWypOnline(string pojId)
        {
            // The connection is opened before the try, so a failure to connect is not caught here
            // and goes up to the caller's own handler.
            SqlConnection polaczenie = new SqlConnection(polacz);
            polaczenie.Open();
            try
            {
                SqlDataAdapter cmd5 = new SqlDataAdapter("select * from zenvodor_wyp_pojazdy where poj_id = @pojId", polaczenie);
                cmd5.SelectCommand.Parameters.AddWithValue("@pojId", pojId);
                DataTable dt5 = new DataTable();
                cmd5.Fill(dt5);
                // The four label lines are symbol, registration, make and model. Rows[0] throws
                // when the vehicle id is not found locally, and the catch then resets the labels
                // to the "0" state.
                laWypOnlinePojazd.Text = "Symbol: " + dt5.Rows[0]["poj_symbol"].ToString() + "\r\n";
                laWypOnlinePojazd.Text = laWypOnlinePojazd.Text + dt5.Rows[0]["poj_nrrej"].ToString() + "\r\n";
                laWypOnlinePojazd.Text = laWypOnlinePojazd.Text + dt5.Rows[0]["poj_marka"].ToString() + "\r\n";
                laWypOnlinePojazd.Text = laWypOnlinePojazd.Text + dt5.Rows[0]["poj_model"].ToString() + "\r\n";
                laWypOnlinePojazdId.Text = dt5.Rows[0]["poj_id"].ToString();
                polaczenie.Close();
                
            }
            catch
            {
                laWypOnlinePojazd.Text = "";
                laWypOnlinePojazdId.Text = "0";
            }
        }
     
        private void dgvWypOnline_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row gives RowIndex -1 and is ignored.
            if (e.RowIndex < 0) return;
            szczegolyWypOnline(dgvWypOnline.Rows[e.RowIndex].Cells["buf_pojId"].Value.ToString());
        }
        private void btWypOnlinePojEdit_Click(object sender, EventArgs e)
        {
            if (laWypOnlinePojazdId.Text=="0")
            {
                toolTip11.ToolTipTitle = "Uwaga";
                toolTip11.ToolTipIcon = ToolTipIcon.Error;
                toolTip11.Show("Nie wybrano rezerwacji", btWypOnlinePojEdit, btWypOnlinePojEdit.Width, 0, 3000);
            }
            else
            {
                try
                {
                    pojazdyAdd okno = new pojazdyAdd();
                    // Opens the vehicle form in edit mode for the loaded id, then reloads the
                    // labels so edits to symbol, registration, make or model show at once.
                    okno.dodawanie = false;
                    okno.id_pojazdu = laWypOnlinePojazdId.Text;
                    okno.ShowDialog();
                    try
                    {
                        szczegolyWypOnline(laWypOnlinePojazdId.Text);
                    }
                    catch { }
                }
                catch { }
            }
        }

        private void btWypOnlineDodaj_Click(object sender, EventArgs e)
        {
            try{
                // Every step reads dgvWypOnline.CurrentRow. With no row selected, a null reference
                // drops to the outer catch, which shows the no-selection tooltip.
                Rezerwacja okno = new Rezerwacja();
                okno.Size = Properties.Settings.Default.OknoRezerwacje;
                // The customer is identified by tax number, or by name when the on-line form left
                // the tax number empty.
                okno.kontrahentOnline = dgvWypOnline.CurrentRow.Cells["nip"].Value.ToString();
                if ( okno.kontrahentOnline=="") okno.kontrahentOnline = dgvWypOnline.CurrentRow.Cells["nazwa"].Value.ToString();
                okno.textUwagi.Text = dgvWypOnline.CurrentRow.Cells["uwagi"].Value.ToString();
                // Turns the formatted start back into a date. "YYYY-MM-DD hh.mm" loses dashes,
                // dots and spaces to become "YYYYMMDDhhmm", and Remove(8) keeps "YYYYMMDD" for the
                // exact parse.
                okno.dtRezOd.Value = DateTime.ParseExact(dgvWypOnline.CurrentRow.Cells["od"].Value.ToString().Replace("-", "").Replace(".", "").Replace(" ", "").Remove(8), "yyyyMMdd", CultureInfo.InvariantCulture);
                try{
                    // A missing vehicle id falls back to "0" instead of aborting the whole
                    // prefill.
                    okno.rez_pojID = dgvWypOnline.CurrentRow.Cells["buf_pojId"].Value.ToString();
                }
                catch{
                    okno.rez_pojID = "0";
                }
                try
                {
                    // The dot is kept here, so "YYYY-MM-DD hh.mm" becomes "YYYYMMDDhh.mm", and
                    // dropping the first eight characters leaves "hh.mm" as the hour text.
                    okno.dtKalOdG.Text = dgvWypOnline.CurrentRow.Cells["od"].Value.ToString().Replace("-", "").Replace(" ", "").Remove(0, 8);
                    okno.dtKalDoG.Text = dgvWypOnline.CurrentRow.Cells["do"].Value.ToString().Replace("-", "").Replace(" ", "").Remove(0, 8);

                    okno.dtRezDo.Value = DateTime.ParseExact(dgvWypOnline.CurrentRow.Cells["do"].Value.ToString().Replace("-", "").Replace(".", "").Replace(" ", "").Remove(8), "yyyyMMdd", CultureInfo.InvariantCulture);
                    // The return date and hour default to the reservation end.
                    okno.dtRezOdbior.Value = okno.dtRezDo.Value;
                    okno.dtKalDoGOdbior.Text = okno.dtKalDoG.Text;
                }
                catch
                {
                    // If any end value or hour is missing or malformed, both hours default to
                    // "08.00" and the end is one day after the start.
                    okno.dtKalOdG.Text = "08.00";
                    okno.dtKalDoG.Text = "08.00";
                    okno.dtRezDo.Value = okno.dtRezOd.Value.AddDays(1);
                    okno.dtRezOdbior.Value = okno.dtRezDo.Value;
                    okno.dtKalDoGOdbior.Text = okno.dtKalDoG.Text;
                }

                okno.ShowDialog();

                // Only a confirmed dialog refreshes the main table and runs the optional
                // notifications. Each notification handler reads the same current grid row and
                // vehicle label and checks its own permission.
                if (okno.DialogResult == DialogResult.OK)
                {
                    tabela_rezerwacje(false);


                    if (Program.Properties.Settings.Default.wypozyczalniaSynchronizacjaSMS) btWypOnlineSms_Click(null, null);
                    if (Program.Properties.Settings.Default.wypozyczalniaSynchronizacjaMail0) btWypOnlineEmail0_Click(null, null);
                    if (Program.Properties.Settings.Default.wypozyczalniaSynchronizacjaMail1) btWypOnlineEmail1_Click(null, null);


                    // Marking as read writes buf_odczytane=1 on the remote buffer row, so the row
                    // leaves the default unread-only list.
                    if (MessageBox.Show("Dodano rezerwacje on-line\r\nCzy oznaczyć jako przeczytane", "Rezerwacja on-line", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // dopisuj do bd w chmurze
                        try
                        {
                            string id = Program.Properties.Settings.Default.SubiektNIP;
                            if (Program.Properties.Settings.Default.wwwPanelId != "") id = Program.Properties.Settings.Default.wwwPanelId;
                            if (Program.Properties.Settings.Default.Demo) id = id + "_demo";
                            MySql.Data.MySqlClient.MySqlConnection conn3 = new MySql.Data.MySqlClient.MySqlConnection("server=db.rental-panel.example;database=baza1072_serwis_zlecenia;uid=DB_USER;password=DB_PASSWORD; connectiontimeout = 5");
                            try
                            {
                                // A failed Open is swallowed here. ExecuteNonQuery then throws,
                                // and the user sees the "Błąd 103" message.
                                conn3.Open();
                            }
                            catch { }
                            MySql.Data.MySqlClient.MySqlCommand insertCommand3 = new MySql.Data.MySqlClient.MySqlCommand("UPDATE `zl_pojazdyRezerwacjaBufor` SET `buf_odczytane`=1 WHERE buf_id= @bufId", conn3);
                            insertCommand3.Parameters.AddWithValue("@bufId", dgvWypOnline.CurrentRow.Cells["buf_id"].Value.ToString());
                            insertCommand3.ExecuteNonQuery();
                            try
                            {
                                conn3.Close();
                            }
                            catch { }
                            toolTip11.ToolTipTitle = "Rezerwacja on-line";
                            toolTip11.ToolTipIcon = ToolTipIcon.Info;
                            // The list is reloaded before the confirmation tooltip, so in
                            // unread-only mode the handled row has already disappeared when
                            // "Wykonano" shows.
                            noweRezerwacje(false);
                            toolTip11.Show("Wykonano", btWypOnlineDodaj, btWypOnlineDodaj.Width, 0, 3000);
                        }
                        catch (Exception ee)
                        {
                            MessageBox.Show("Błąd 103 na www: " + ee.Message);
                        }
                    }
                }
            }
            catch
            {
                toolTip11.ToolTipTitle = "Uwaga";
                toolTip11.ToolTipIcon = ToolTipIcon.Error;
                toolTip11.Show("Nie wybrano rezerwacji", btWypOnlineDodaj, btWypOnlineDodaj.Width, 0, 3000);
            }

        }

        private void btWypOnlineOdczytane_Click(object sender, EventArgs e)
        {
            try
            {
                long ss;
                // The conversion throws when no row is selected or buf_id is not numeric, which
                // sends control to the no-selection tooltip before the question is asked.
                ss = Convert.ToInt64(dgvWypOnline.CurrentRow.Cells["buf_id"].Value.ToString());

                if (MessageBox.Show("Czy oznaczyć jako przeczytane bez dodawania?", "Rezerwacja on-line", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // dopisuj do bd w chmurze
                    try
                    {
                        string id = Program.Properties.Settings.Default.SubiektNIP;
                        if (Program.Properties.Settings.Default.wwwPanelId != "") id = Program.Properties.Settings.Default.wwwPanelId;
                        if (Program.Properties.Settings.Default.Demo) id = id + "_demo";
                        MySql.Data.MySqlClient.MySqlConnection conn3 = new MySql.Data.MySqlClient.MySqlConnection("server=db.rental-panel.example;database=baza1072_serwis_zlecenia;uid=DB_USER;password=DB_PASSWORD; connectiontimeout = 5");
                        try
                        {
                            conn3.Open();
                        }
                        catch { }
                        // Same remote update as after adding, but without opening the reservation
                        // dialog; failures show "Błąd 104".
                        MySql.Data.MySqlClient.MySqlCommand insertCommand3 = new MySql.Data.MySqlClient.MySqlCommand("UPDATE `zl_pojazdyRezerwacjaBufor` SET `buf_odczytane`=1 WHERE buf_id= @bufId", conn3);
                        insertCommand3.Parameters.AddWithValue("@bufId", dgvWypOnline.CurrentRow.Cells["buf_id"].Value.ToString());
                        insertCommand3.ExecuteNonQuery();
                        try
                        {
                            conn3.Close();
                        }
                        catch { }
                        toolTip11.ToolTipTitle = "Rezerwacja on-line";
                        toolTip11.ToolTipIcon = ToolTipIcon.Info;
                        noweRezerwacje(false);
                        toolTip11.Show("Wykonano", btWypOnlineDodaj, btWypOnlineDodaj.Width, 0, 5000);
                    }
                    catch (Exception ee)
                    {
                        MessageBox.Show("Błąd 104 na www: " + ee.Message);
                    }
                }
            }
            catch
            {
                toolTip11.ToolTipTitle = "Uwaga";
                toolTip11.ToolTipIcon = ToolTipIcon.Error;
                toolTip11.Show("Nie wybrano rezerwacji", btWypOnlineOdczytane, btWypOnlineOdczytane.Width, 0, 3000);
            }
        }

        private void dgvWypOnline_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            btWypOnlineDodaj_Click(null, null);
        }

        private void btWypOnlineDodajKh_Click(object sender, EventArgs e)
        {
            try
            {
                klientAdd okno = new klientAdd();
                // Prefills the customer form from the on-line row; the tax number fills both the
                // symbol and the NIP field.
                okno.symbol.Text = dgvWypOnline.CurrentRow.Cells["NIP"].Value.ToString();
                okno.nazwapelna.Text = dgvWypOnline.CurrentRow.Cells["nazwa"].Value.ToString();
                okno.ulica.Text = dgvWypOnline.CurrentRow.Cells["ulica"].Value.ToString();
                okno.miejscowosc.Text = dgvWypOnline.CurrentRow.Cells["miasto"].Value.ToString();
                okno.kod.Text = dgvWypOnline.CurrentRow.Cells["kod"].Value.ToString();
                okno.email.Text = dgvWypOnline.CurrentRow.Cells["e-mail"].Value.ToString();
                okno.textTelefon.Text = dgvWypOnline.CurrentRow.Cells["telefon"].Value.ToString();
                okno.nip.Text = dgvWypOnline.CurrentRow.Cells["NIP"].Value.ToString();
                okno.ShowDialog();
          

            }
            catch
            {
                toolTip11.ToolTipTitle = "Uwaga";
                toolTip11.ToolTipIcon = ToolTipIcon.Error;
                toolTip11.Show("Nie wybrano rezerwacji", btWypOnlineDodajKh, btWypOnlineDodajKh.Width, 0, 3000);
            }
        }

        private void btWypOnlineWww_Click(object sender, EventArgs e)
        {
            string id = Program.Properties.Settings.Default.SubiektNIP;
            if (Program.Properties.Settings.Default.wwwPanelId != "") id = Program.Properties.Settings.Default.wwwPanelId;
            if (Program.Properties.Settings.Default.Demo) id = id + "_demo";
            // Opens the public reservation page in the default browser. It passes the account key,
            // branch symbol, precision 0 and the rental type from settings with "ą" replaced by
            // "a".
            string link = "http://online.rental-panel.example/wypozyczalniaRezerwacja/?wID=" + id + "&oID=" + Program.Properties.Settings.Default.ProgramSymbolZlec + "&rDokladnosc=0&rTyp=" + Program.Properties.Settings.Default.programWybranyPrzeznaczenie.Replace("ą", "a") + "&rStyle=online.rental-panel.example/wypozyczalniaRezerwacja/styles.css";
            Process.Start(link);
        }

        private void btWypOnlineSms_Click(object sender, EventArgs e)
        {
            try
            {

                // Each notification handler checks its own permission code first. When the check
                // fails, a message box appears, even when btWypOnlineDodaj_Click triggered the
                // handler.
                if (!uprawnieniaOdczt("91200023")) // sms z rezerwacji
                {
                    System.Windows.Forms.MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                string tel = "";
                string id = "";
                tel = dgvWypOnline.CurrentRow.Cells["Telefon"].Value.ToString();
                id = "0";
                SMSokno okno = new SMSokno();
                okno.textTelefon.Text = tel;
                okno.zlecenieId = id;
                // The SMS text flattens the multi-line vehicle label into one line, adds the
                // formatted start and end, and signs with the user's name from settings.
                okno.textWiadomosc.Text = "Potwierdzamy rezerwację na: " + laWypOnlinePojazd.Text.Replace("\r\n", " ") + "\r\nw okresie: " + dgvWypOnline.CurrentRow.Cells["od"].Value.ToString() + " - " + dgvWypOnline.CurrentRow.Cells["do"].Value.ToString() + "\r\n" + Program.Properties.Settings.Default.programUzytkownikNazwiskoImie;
                okno.textWiadomosc.Select(0, 0);
                okno.textWiadomosc.Select();
                okno.ShowDialog();
            }
            catch
            {
                toolTip11.ToolTipTitle = "Uwaga";
                toolTip11.ToolTipIcon = ToolTipIcon.Error;
                toolTip11.Show("Nie wybrano rezerwacji", btWypOnlineSms, btWypOnlineSms.Width, 0, 3000);
            }
        }

        private void btWypOnlineEmail0_Click(object sender, EventArgs e)
        {
            try
            {
                if (!uprawnieniaOdczt("91200024")) // email klient z rezerwacji
                {
                    System.Windows.Forms.MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                string mail = "";
                string id = "";
                mail = dgvWypOnline.CurrentRow.Cells["e-mail"].Value.ToString(); ;
                id = "0";
                string text = "Potwierdzamy rezerwację na: " + laWypOnlinePojazd.Text.Replace("\r\n", " ") + "\r\nw okresie: " + dgvWypOnline.CurrentRow.Cells["od"].Value.ToString() + " - " + dgvWypOnline.CurrentRow.Cells["do"].Value.ToString();
                // Uri.EscapeDataString encodes "@" as "%40", so it is put back to keep the address
                // valid; the confirmation text goes into the subject, escaped.
                Process.Start("mailto:" + Uri.EscapeDataString(mail).Replace("%40", "@") + "?subject=" + Uri.EscapeDataString(text));
            }
            catch
            {
                toolTip11.ToolTipTitle = "Uwaga";
                toolTip11.ToolTipIcon = ToolTipIcon.Error;
                toolTip11.Show("Nie wybrano rezerwacji", btWypOnlineEmail0, btWypOnlineEmail0.Width, 0, 3000);
            }

        }

        private void btWypOnlineEmail1_Click(object sender, EventArgs e)
        {
            try
            {
                if (!uprawnieniaOdczt("91200025")) // email klienta z rezerwacji
                {
                    System.Windows.Forms.MessageBox.Show("Nie masz uprawnień do tej czynności", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                string id = "wiadomość";
                wyslijEmail okno = new wyslijEmail();
                // The message body is built the same way as the SMS text, without the user's
                // signature.
                string tresc = "Potwierdzamy rezerwację na: " + laWypOnlinePojazd.Text.Replace("\r\n", " ") + "\r\nw okresie: " + dgvWypOnline.CurrentRow.Cells["od"].Value.ToString() + " - " + dgvWypOnline.CurrentRow.Cells["do"].Value.ToString();
                // Passes the row's e-mail address, empty second and third arguments, the
                // confirmation text and "wiadomość" as the id, plus three fixed flags.
                okno.wyslijemailKrotki(dgvWypOnline.CurrentRow.Cells["e-mail"].Value.ToString(), "", "", tresc, id, false, true, true);
            }
            catch {

                toolTip11.ToolTipTitle = "Uwaga";
                toolTip11.ToolTipIcon = ToolTipIcon.Error;
                toolTip11.Show("Nie wybrano rezerwacji", btWypOnlineEmail1, btWypOnlineEmail1.Width, 0, 3000);
            }
        }

        private void chWypOnlineOdczytane_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the filter reruns the full load, including the subscription check and the
            // unread balloon.
            noweRezerwacje(false);
        }

        private void btWypWwwGps_Click(object sender, EventArgs e)
        {
            try
            {
                // The button's Tag holds the address to open; a null Tag or a failed start is
                // silently ignored.
                Process.Start(btWypWwwGps.Tag.ToString());
            }
            catch { }
        }

        private void btZglWczytaj_Click(object sender, EventArgs e)
        {
            // Reloads reports through noweZgloszenia, passing false as with the reservation
            // reload.
            noweZgloszenia(false);
        }
    }
}
