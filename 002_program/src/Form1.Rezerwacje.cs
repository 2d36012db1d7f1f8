/*
 * Lays out the reservations panel and, in the table view, fills a timetable grid from SQL Server
 * with one row per vehicle or device and one column per day and opening hour. Settings choose the
 * mode. List views hand off to tabela_rezerwacjeLista, the calendar view hands the picked range to
 * tabela_rezerwacjeKalendarz, and only the table view builds its grid here. When duze is true the
 * columns and vehicle rows are rebuilt from the database and cached in dgvZleceniaKopia; when
 * false that cache is restored and only reservations are reloaded. Each reservation is matched to
 * a row by vehicle id and to columns by a numeric date-and-hour key, then shown as one coloured
 * cell spanning the columns it covers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Net.Sockets;
using System.Security.Principal;
using System.ServiceModel;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevComponents.DotNetBar.Schedule;
using MySql.Data.MySqlClient;
using Timer = System.Windows.Forms.Timer;

namespace Program
{
    public partial class Form1 : Form
    {
        #region USTAWIENIA

            /// <summary>
            /// duze chooses between a full rebuild of columns and vehicle rows (true) and reuse of
            /// the grid cached in dgvZleceniaKopia (false); in the table view reservations are
            /// reloaded either way. The method reads its range from dtRezOd and dtRezDo, its
            /// filters from the form's combo and text boxes, and its layout from
            /// Properties.Settings.Default, and it may write a corrected end date back into
            /// dtRezDo.
            /// </summary>
            private void tabela_rezerwacje(bool duze)
        {

            // Restores the height of the bottom row of tableLayoutPanel1 from the saved setting,
            // writing it only when it differs; the same check runs again at the end of the table
            // path.
            if (Properties.Settings.Default.oknoWypozyczalniaDolnaWysokosc != tableLayoutPanel1.RowStyles[2].Height) { tableLayoutPanel1.RowStyles[2].Height = Properties.Settings.Default.oknoWypozyczalniaDolnaWysokosc; }
            // Captions and docking are applied before the wczytuje check, so the panel is laid out
            // even when no data is loaded.
            Operacje.Text = "Rezerwacje";
            ribbonPanel4.Text = "Kartoteki";
            tableDgvZlecenia.Dock = DockStyle.Fill;
            dgvZlecenia.Dock = DockStyle.Fill;
            dgvZleceniaLista.Dock = DockStyle.Fill;
            calendarView1.Dock = DockStyle.Fill;

            // While wczytuje is true the method stops here, after captions and docking: no view is
            // switched and nothing is loaded.
            if (wczytuje == true) return;
            // Any view type whose name contains "Lista" counts as a list view; the exact name then
            // decides which filter controls are shown.
            if (Properties.Settings.Default.tabelaRezerwacjeTypLista.Contains("Lista"))
            {
                tableDgvZlecenia.Visible = false;
                dgvZleceniaLista.Visible = true;
                dtRezDo.Visible = false;
                cbWypoZakresyDat.Visible = false;
                // List views need an end date after the start, so an end on or before the start is
                // moved to start plus 7 days, even though the end picker is hidden.
                if (dtRezDo.Value <= dtRezOd.Value)
                 dtRezDo.Value = dtRezOd.Value.AddDays(7);

                // Device and vehicle lists show the hour picker and the availability checkbox and
                // allow only one selected row; the end-date and contract controls are hidden.
                if (Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista urządzeń" || Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista pojazdów")
                {
                    laWypGodzOd.Visible = true;
                    dtWypGodzOd.Visible = true;
                    chWypDostepne.Visible = true;
                    chWypDodatkoweRezerwacje.Visible = false;
                    dtRezListaDoData.Visible = false;
                    dgvZleceniaLista.MultiSelect = false;
                    laWypUmowy.Visible = false;
                    cbWypUmowyDoRez.Visible = false;
                }
                else if (Properties.Settings.Default.tabelaRezerwacjeTypLista == "Lista rezerwacji")
                {
                    laWypGodzOd.Visible = false;
                    dtWypGodzOd.Visible = false;
                    chWypDostepne.Visible = false;
                    chWypDodatkoweRezerwacje.Visible = true;
                    dtRezListaDoData.Visible = true;
                    dgvZleceniaLista.MultiSelect = true;
                    cbWypUmowyDoRez.Visible = true;
                    laWypUmowy.Visible = true;
                }
                // Loading for every list view is left to tabela_rezerwacjeLista; nothing further
                // runs in this method for lists.
                tabela_rezerwacjeLista("0");
            }
            else
            {
                // Table and calendar views share these settings: the range pickers and the
                // date-range shortcut box are shown and the list-only controls hidden. dgvZlecenia
                // stays hidden until the view setting below is checked.
                tableDgvZlecenia.Visible = true;
                dgvZlecenia.Visible = false;
                dgvZleceniaLista.Visible = false;
                laWypGodzOd.Visible = false;
                dtWypGodzOd.Visible = false;
                dtRezDo.Visible = true;
                cbWypoZakresyDat.Visible = true;
                dtRezListaDoData.Visible = false;
                chWypDostepne.Visible = true;
                chWypDodatkoweRezerwacje.Visible = false;
                laWypUmowy.Visible = false;
                cbWypUmowyDoRez.Visible = false;
                cbWypoZakresyDat.Text = "Wybierz zakres dat";

                // Any view setting other than exactly "Tabela" is treated as the calendar.
                if (Properties.Settings.Default.tabelaRezerwacjeTypListaWidok != "Tabela")
                {
                    dgvZlecenia.Visible = false;
                    calendarView1.Visible = true;
                    // The calendar gets both picker texts with dashes removed, the same date
                    // digits the SQL bounds below are built from.
                    tabela_rezerwacjeKalendarz(dtRezOd.Text.Replace("-", ""), dtRezDo.Text.Replace("-", ""));
                }
                else
                {
                    calendarView1.Visible = false;
                    dgvZlecenia.Visible = true;
                    // An empty or reversed range gets a default length: 7 days with the 1-hour
                    // step, which adds up to 17 columns per day, or 33 days with any other step,
                    // which adds one or two.
                    if (dtRezDo.Value <= dtRezOd.Value)
                    {
                        if (Properties.Settings.Default.oknoWypozyczalniaCzynneSkok == "skok: 1 godz.")
                            dtRezDo.Value = dtRezOd.Value.AddDays(7);
                        else
                            dtRezDo.Value = dtRezOd.Value.AddDays(33);
                    }
                    // Saves the current cell and the first visible row and column so the view can
                    // be put back after the refill; kursor_kolumna staying at -1 means there is
                    // nothing to restore.
                    int kursor_kolumna = -1; int kursor_wiersz = -1; int odswiez_wiersz = 0; int odswiez_kolumna = 0;
                    // With no current cell, CurrentCell is null and the first read throws, so the
                    // empty catch keeps all four defaults.
                    try { kursor_wiersz = dgvZlecenia.CurrentCell.RowIndex; kursor_kolumna = dgvZlecenia.CurrentCell.ColumnIndex; odswiez_wiersz = dgvZlecenia.FirstDisplayedScrollingRowIndex; odswiez_kolumna = dgvZlecenia.FirstDisplayedScrollingColumnIndex; }
                    catch { }

                    kasujTextBoxy();
                    // Checked again after kasujTextBoxy so the method can still stop before it
                    // opens a database connection.
                    if (wczytuje == true)
                        return;
                    // One connection built from polacz serves both queries. In the rebuild path it
                    // is closed after the vehicle fill and opened again before the reservation
                    // query.
                    SqlConnection con = new SqlConnection(polacz);
                    con.Open();

                    // Only a full rebuild clears and recreates columns and rows; otherwise the
                    // grid is copied back from the cache.
                    if (duze)
                    {

                        // Rows are cleared before columns, leaving an empty grid; the row indexing
                        // below (Rows[licznik - 1]) depends on starting from zero rows.
                        dgvZlecenia.Rows.Clear();
                        dgvZlecenia.Columns.Clear();
                        dgvZlecenia.CellBorderStyle = DataGridViewCellBorderStyle.Raised;



                        // days is the span plus one, so both end days are included. Example: ends
                        // eight days apart at the same time of day give TotalDays 7 and days 8,
                        // and i runs from 0 to 8. i = 0 makes the Pojazdy column and i = 1 to 8
                        // make the eight days. A span of 7.5 gives days 8.5 and the same eight
                        // days, because i stops at 8.
                        var duration = dtRezDo.Value - dtRezOd.Value;
                        double days = duration.TotalDays + 1;
                        int columns = 0;

                        for (int i = 0; i <= days; i++)
                        {
                            // tabBak is reset for each day, so only the first opening-hour column
                            // of each day can get the day-start tint.
                            bool tabBak = false;
                            // The first pass adds the Pojazdy column, which later holds each row's
                            // vehicle id. Every later pass handles the day dtRezOd + (i - 1).
                            if (columns == 0)
                            {
                                dgvZlecenia.Columns.Add("Pojazdy", "Pojazdy");
                                columns++;
                            }
                            else
                            {
                                try
                                {
                                    // Labels for this day at every whole hour from 06.00 to 22.00,
                                    // written as the culture's short date, a space and HH.00. Each
                                    // label serves as header text and, once stripped, as the
                                    // column key.
                                    string Data1 = dtRezOd.Value.Date.AddDays(i - 1).ToShortDateString() + " 06.00";
                                    string Data2 = dtRezOd.Value.Date.AddDays(i - 1).ToShortDateString() + " 07.00";
                                    string Data3 = dtRezOd.Value.Date.AddDays(i - 1).ToShortDateString() + " 08.00";
                                    string Data4 = dtRezOd.Value.Date.AddDays(i - 1).ToShortDateString() + " 09.00";
                                    string Data5 = dtRezOd.Value.Date.AddDays(i - 1).ToShortDateString() + " 10.00";
                                    string Data6 = dtRezOd.Value.Date.AddDays(i - 1).ToShortDateString() + " 11.00";
                                    string Data7 = dtRezOd.Value.Date.AddDays(i - 1).ToShortDateString() + " 12.00";
                                    string Data8 = dtRezOd.Value.Date.AddDays(i - 1).ToShortDateString() + " 13.00";
                                    string Data9 = dtRezOd.Value.Date.AddDays(i - 1).ToShortDateString() + " 14.00";
                                    string Data10 = dtRezOd.Value.Date.AddDays(i - 1).ToShortDateString() + " 15.00";
                                    string Data11 = dtRezOd.Value.Date.AddDays(i - 1).ToShortDateString() + " 16.00";
                                    string Data12 = dtRezOd.Value.Date.AddDays(i - 1).ToShortDateString() + " 17.00";
                                    string Data13 = dtRezOd.Value.Date.AddDays(i - 1).ToShortDateString() + " 18.00";
                                    string Data14 = dtRezOd.Value.Date.AddDays(i - 1).ToShortDateString() + " 19.00";
                                    string Data15 = dtRezOd.Value.Date.AddDays(i - 1).ToShortDateString() + " 20.00";
                                    string Data16 = dtRezOd.Value.Date.AddDays(i - 1).ToShortDateString() + " 21.00";
                                    string Data17 = dtRezOd.Value.Date.AddDays(i - 1).ToShortDateString() + " 22.00";

                                    // && binds tighter than ||. With the 1-hour step the hour is
                                    // added when the opening hour is at or before it; with any
                                    // step it is added when the opening hour equals it. Example
                                    // with opening hour 8 and the 1-hour step: 06.00 and 07.00
                                    // fail both tests, while 08.00 (8 < 9) and 09.00 to 11.00
                                    // pass. With another step only the column equal to the opening
                                    // hour is added, and an opening hour outside 6 to 11 adds none
                                    // from this block.
                                    if ((Properties.Settings.Default.oknoWypozyczalniaCzynneOd < 7) && (Properties.Settings.Default.oknoWypozyczalniaCzynneSkok == "skok: 1 godz.") || (Properties.Settings.Default.oknoWypozyczalniaCzynneOd == 6))
                                    {
                                        // The key is the label with "-", " " and "." removed; with
                                        // a yyyy-MM-dd short date, "yyyy-MM-dd 06.00" becomes
                                        // yyyyMMdd0600. The key must be all digits because it is
                                        // later read with Convert.ToDecimal and compared with
                                        // rez_start and rez_stopOdbior. The header appends a
                                        // Polish day abbreviation mapped from the English
                                        // DayOfWeek name.
                                        dgvZlecenia.Columns.Add(Data1.Replace("-", "").Replace(" ", "").Replace(".", ""), Data1 + " " + dtRezOd.Value.Date.AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)"));
                                        // Every slot column takes the same width from
                                        // oknoWypozyczalniaSzerokoscKolumn.
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].Width = Properties.Settings.Default.oknoWypozyczalniaSzerokoscKolumn;
                                        // A column on today's date gets the today tint. Otherwise,
                                        // if no column of this day has been tinted yet, it gets
                                        // the day-start tint and tabBak is set so the day's later
                                        // columns stay plain.
                                        if (Data1 == DateTime.Now.ToShortDateString() + " 06.00") dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFF00");
                                        else if (tabBak == false) { dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFFFF"); tabBak = true; }
                                        // Sorting is turned off so clicking a header cannot
                                        // reorder the vehicle rows that the spans below are laid
                                        // on.
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                                        // Wrapping lets the second line of reservation text show,
                                        // since that text holds a line break between the payer
                                        // name and the contact details.
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                                        columns++;
                                    }
                                    if ((Properties.Settings.Default.oknoWypozyczalniaCzynneOd < 8) && (Properties.Settings.Default.oknoWypozyczalniaCzynneSkok == "skok: 1 godz.") || (Properties.Settings.Default.oknoWypozyczalniaCzynneOd == 7))
                                    {
                                        dgvZlecenia.Columns.Add(Data2.Replace("-", "").Replace(" ", "").Replace(".", ""), Data2 + " " + dtRezOd.Value.Date.AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)"));
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].Width = Properties.Settings.Default.oknoWypozyczalniaSzerokoscKolumn;
                                        if (Data2 == DateTime.Now.ToShortDateString() + " 07.00") dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFF00");
                                        else if (tabBak == false) { dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFFFF"); tabBak = true; }
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                                        columns++;
                                    }
                                    if ((Properties.Settings.Default.oknoWypozyczalniaCzynneOd < 9) && (Properties.Settings.Default.oknoWypozyczalniaCzynneSkok == "skok: 1 godz.") || (Properties.Settings.Default.oknoWypozyczalniaCzynneOd == 8))
                                    {
                                        dgvZlecenia.Columns.Add(Data3.Replace("-", "").Replace(" ", "").Replace(".", ""), Data3 + " " + dtRezOd.Value.Date.AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)"));
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].Width = Properties.Settings.Default.oknoWypozyczalniaSzerokoscKolumn;
                                        if (Data3 == DateTime.Now.ToShortDateString() + " 08.00") dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFF00");
                                        else if (tabBak == false) { dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFFFF"); tabBak = true; }
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                                        columns++;
                                    }
                                    if ((Properties.Settings.Default.oknoWypozyczalniaCzynneOd < 10) && (Properties.Settings.Default.oknoWypozyczalniaCzynneSkok == "skok: 1 godz.") || (Properties.Settings.Default.oknoWypozyczalniaCzynneOd == 9))
                                    {
                                        dgvZlecenia.Columns.Add(Data4.Replace("-", "").Replace(" ", "").Replace(".", ""), Data4 + " " + dtRezOd.Value.Date.AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)"));
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].Width = Properties.Settings.Default.oknoWypozyczalniaSzerokoscKolumn;
                                        if (Data4 == DateTime.Now.ToShortDateString() + " 09.00") dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFF00");
                                        else if (tabBak == false) { dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFFFF"); tabBak = true; }
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                                        columns++;
                                    }
                                    if ((Properties.Settings.Default.oknoWypozyczalniaCzynneOd < 11) && (Properties.Settings.Default.oknoWypozyczalniaCzynneSkok == "skok: 1 godz.") || (Properties.Settings.Default.oknoWypozyczalniaCzynneOd == 10))
                                    {
                                        dgvZlecenia.Columns.Add(Data5.Replace("-", "").Replace(" ", "").Replace(".", ""), Data5 + " " + dtRezOd.Value.Date.AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)"));
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].Width = Properties.Settings.Default.oknoWypozyczalniaSzerokoscKolumn;
                                        if (Data5 == DateTime.Now.ToShortDateString() + " 10.00") dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFF00");
                                        else if (tabBak == false) { dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFFFF"); tabBak = true; }
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                                        columns++;
                                    }
                                    if ((Properties.Settings.Default.oknoWypozyczalniaCzynneOd < 12) && (Properties.Settings.Default.oknoWypozyczalniaCzynneSkok == "skok: 1 godz.") || (Properties.Settings.Default.oknoWypozyczalniaCzynneOd == 11))
                                    {
                                        dgvZlecenia.Columns.Add(Data6.Replace("-", "").Replace(" ", "").Replace(".", ""), Data6 + " " + dtRezOd.Value.Date.AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)"));
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].Width = Properties.Settings.Default.oknoWypozyczalniaSzerokoscKolumn;
                                        if (Data6 == DateTime.Now.ToShortDateString() + " 11.00") dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFF00");
                                        else if (tabBak == false) { dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFFFF"); tabBak = true; }
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                                        columns++;
                                    }
                                    // Hours 12.00 to 15.00 are added only with the 1-hour step,
                                    // whatever the opening and closing hours are.
                                    if (Properties.Settings.Default.oknoWypozyczalniaCzynneSkok == "skok: 1 godz.")
                                    {
                                        dgvZlecenia.Columns.Add(Data7.Replace("-", "").Replace(" ", "").Replace(".", ""), Data7 + " " + dtRezOd.Value.Date.AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)"));
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].Width = Properties.Settings.Default.oknoWypozyczalniaSzerokoscKolumn;
                                        // From midday, today's columns get a different shade and
                                        // the day-start tint is no longer applied.
                                        if (Data7 == DateTime.Now.ToShortDateString() + " 12.00") dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFF44");
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                                        columns++;
                                    }
                                    if (Properties.Settings.Default.oknoWypozyczalniaCzynneSkok == "skok: 1 godz.")
                                    {
                                        dgvZlecenia.Columns.Add(Data8.Replace("-", "").Replace(" ", "").Replace(".", ""), Data8 + " " + dtRezOd.Value.Date.AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)"));
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].Width = Properties.Settings.Default.oknoWypozyczalniaSzerokoscKolumn;
                                        if (Data8 == DateTime.Now.ToShortDateString() + " 13.00") dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFF44");
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                                        columns++;
                                    }
                                    if (Properties.Settings.Default.oknoWypozyczalniaCzynneSkok == "skok: 1 godz.")
                                    {
                                        dgvZlecenia.Columns.Add(Data9.Replace("-", "").Replace(" ", "").Replace(".", ""), Data9 + " " + dtRezOd.Value.Date.AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)"));
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].Width = Properties.Settings.Default.oknoWypozyczalniaSzerokoscKolumn;
                                        if (Data9 == DateTime.Now.ToShortDateString() + " 14.00") dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFF44");
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                                        columns++;
                                    }
                                    if (Properties.Settings.Default.oknoWypozyczalniaCzynneSkok == "skok: 1 godz.")
                                    {
                                        dgvZlecenia.Columns.Add(Data10.Replace("-", "").Replace(" ", "").Replace(".", ""), Data10 + " " + dtRezOd.Value.Date.AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)"));
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].Width = Properties.Settings.Default.oknoWypozyczalniaSzerokoscKolumn;
                                        if (Data10 == DateTime.Now.ToShortDateString() + " 15.00") dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFF44");
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                                        dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                                        columns++;
                                    }



                                    // The closing-hour block is skipped entirely with the 24-hour
                                    // step, so that step gives at most the single opening-hour
                                    // column per day.
                                    if (Properties.Settings.Default.oknoWypozyczalniaCzynneSkok != "skok: 24 godz.")
                                    {
                                        // This mirrors the opening block. With the 1-hour step the
                                        // hour is added while the closing hour is above it, and
                                        // with any step when the closing hour equals it. Example
                                        // with closing hour 18 and the 1-hour step: 16.00 and
                                        // 17.00 pass because 18 is greater, 18.00 passes by
                                        // equality and 19.00 to 22.00 fail. Combined with opening
                                        // hour 8, each day then has 11 columns, from 08.00 to
                                        // 18.00.
                                        if (((Properties.Settings.Default.oknoWypozyczalniaCzynneSkok == "skok: 1 godz.") && (Properties.Settings.Default.oknoWypozyczalniaCzynneDo > 16)) || (Properties.Settings.Default.oknoWypozyczalniaCzynneDo == 16))
                                        {
                                            dgvZlecenia.Columns.Add(Data11.Replace("-", "").Replace(" ", "").Replace(".", ""), Data11 + " " + dtRezOd.Value.Date.AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)"));
                                            dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].Width = Properties.Settings.Default.oknoWypozyczalniaSzerokoscKolumn;
                                            if (Data11 == DateTime.Now.ToShortDateString() + " 16.00") dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFF44");
                                            dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                                            dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                                            columns++;
                                        }
                                        if (((Properties.Settings.Default.oknoWypozyczalniaCzynneSkok == "skok: 1 godz.") && (Properties.Settings.Default.oknoWypozyczalniaCzynneDo > 17)) || (Properties.Settings.Default.oknoWypozyczalniaCzynneDo == 17))
                                        {
                                            dgvZlecenia.Columns.Add(Data12.Replace("-", "").Replace(" ", "").Replace(".", ""), Data12 + " " + dtRezOd.Value.Date.AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)"));
                                            dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].Width = Properties.Settings.Default.oknoWypozyczalniaSzerokoscKolumn;
                                            // From 17.00, today's columns change shade again.
                                            if (Data12 == DateTime.Now.ToShortDateString() + " 17.00") dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFF99");
                                            dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                                            dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                                            columns++;
                                        }
                                        if (((Properties.Settings.Default.oknoWypozyczalniaCzynneSkok == "skok: 1 godz.") && (Properties.Settings.Default.oknoWypozyczalniaCzynneDo > 18)) || (Properties.Settings.Default.oknoWypozyczalniaCzynneDo == 18))
                                        {
                                            dgvZlecenia.Columns.Add(Data13.Replace("-", "").Replace(" ", "").Replace(".", ""), Data13 + " " + dtRezOd.Value.Date.AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)"));
                                            dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].Width = Properties.Settings.Default.oknoWypozyczalniaSzerokoscKolumn;
                                            if (Data13 == DateTime.Now.ToShortDateString() + " 18.00") dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFF99");
                                            dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                                            dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                                            columns++;
                                        }
                                        if (((Properties.Settings.Default.oknoWypozyczalniaCzynneSkok == "skok: 1 godz.") && (Properties.Settings.Default.oknoWypozyczalniaCzynneDo > 19)) || (Properties.Settings.Default.oknoWypozyczalniaCzynneDo == 19))
                                        {
                                            dgvZlecenia.Columns.Add(Data14.Replace("-", "").Replace(" ", "").Replace(".", ""), Data14 + " " + dtRezOd.Value.Date.AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)"));
                                            dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].Width = Properties.Settings.Default.oknoWypozyczalniaSzerokoscKolumn;
                                            if (Data14 == DateTime.Now.ToShortDateString() + " 19.00") dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFF99");
                                            dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                                            dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                                            columns++;
                                        }
                                        if (((Properties.Settings.Default.oknoWypozyczalniaCzynneSkok == "skok: 1 godz.") && (Properties.Settings.Default.oknoWypozyczalniaCzynneDo > 20)) || (Properties.Settings.Default.oknoWypozyczalniaCzynneDo == 20))
                                        {
                                            dgvZlecenia.Columns.Add(Data15.Replace("-", "").Replace(" ", "").Replace(".", ""), Data15 + " " + dtRezOd.Value.Date.AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)"));
                                            dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].Width = Properties.Settings.Default.oknoWypozyczalniaSzerokoscKolumn;
                                            if (Data15 == DateTime.Now.ToShortDateString() + " 20.00") dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFF99");
                                            dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                                            dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                                            columns++;
                                        }

                                        // 21.00 and 22.00 follow the same closing-hour rule as the
                                        // hours above.
                                        if (((Properties.Settings.Default.oknoWypozyczalniaCzynneSkok == "skok: 1 godz.") && (Properties.Settings.Default.oknoWypozyczalniaCzynneDo > 21)) || (Properties.Settings.Default.oknoWypozyczalniaCzynneDo == 21))
                                        {
                                            dgvZlecenia.Columns.Add(Data16.Replace("-", "").Replace(" ", "").Replace(".", ""), Data16 + " " + dtRezOd.Value.Date.AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)"));
                                            dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].Width = Properties.Settings.Default.oknoWypozyczalniaSzerokoscKolumn;
                                            if (Data16 == DateTime.Now.ToShortDateString() + " 21.00") dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFF99");
                                            dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                                            dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                                            columns++;
                                        }
                                        if (((Properties.Settings.Default.oknoWypozyczalniaCzynneSkok == "skok: 1 godz.") && (Properties.Settings.Default.oknoWypozyczalniaCzynneDo > 22)) || (Properties.Settings.Default.oknoWypozyczalniaCzynneDo == 22))
                                        {
                                            dgvZlecenia.Columns.Add(Data17.Replace("-", "").Replace(" ", "").Replace(".", ""), Data17 + " " + dtRezOd.Value.Date.AddDays(i - 1).DayOfWeek.ToString().Replace("Monday", "(Pn)").Replace("Tuesday", "(Wt)").Replace("Wednesday", "(Śr)").Replace("Thursday", "(Cz)").Replace("Friday", "(Pt)").Replace("Saturday", "(So)").Replace("Sunday", "(Nd)"));
                                            dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].Width = Properties.Settings.Default.oknoWypozyczalniaSzerokoscKolumn;
                                            if (Data17 == DateTime.Now.ToShortDateString() + " 22.00") dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CCFF99");
                                            dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                                            dgvZlecenia.Columns[dgvZlecenia.Columns.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                                            columns++;
                                        }
                                    }

                                }

                                catch
                                {
                                    // Any exception while adding a column ends the build: a
                                    // message says the date range is too large, the end date is
                                    // moved to start plus 30 days and the method returns. The grid
                                    // is left with the columns added so far and no rows.
                                    MessageBox.Show("Zbyt duży zakres dat");
                                    dtRezDo.Value = dtRezOd.Value.AddDays(30);
                                    Refresh();
                                    return;
                                }
                            }
                        }
                        try
                        {
                            // Hides the column that carries the vehicle id. Rows still hold the id
                            // there and the reservation matching reads it by value; the try keeps
                            // a failed lookup from stopping the build.
                            dgvZlecenia.Columns["pojazdy"].Visible = false;
                        }
                        catch
                        {
                        }
                        // Row height comes from settings and the row header is 200 pixels wide to
                        // fit the two-line vehicle label.
                        dgvZlecenia.RowTemplate.Height = Properties.Settings.Default.oknoWypozyczalniaWysokoscWierszy;
                        dgvZlecenia.RowHeadersWidth = 200;

                        DataTable dt = new DataTable();
                        // zapytanie collects extra WHERE clauses, each starting with " and ",
                        // which later replace the <where> marker; parametryPoj holds the matching
                        // parameters.
                        string zapytanie = " ";
                        List<SqlParameter> parametryPoj = new List<SqlParameter>();

                        // Each combo whose text differs from its leading-space "all" entry adds an
                        // equality filter passed as a parameter.
                        if (cbRodzaj.Text != " Wszystkie") { zapytanie = zapytanie + " and poj_rodzaj=@rodzaj "; parametryPoj.Add(new SqlParameter("@rodzaj", cbRodzaj.Text)); }
                        if (cbNadwozie.Text != " Wszystkie") { zapytanie = zapytanie + " and poj_nadwozie=@nadwozie "; parametryPoj.Add(new SqlParameter("@nadwozie", cbNadwozie.Text)); }
                        if (cbPaliwo.Text != " Wszystkie") { zapytanie = zapytanie + " and poj_paliwo=@paliwo "; parametryPoj.Add(new SqlParameter("@paliwo", cbPaliwo.Text)); }
                        if (cbWypGrCenowa.Text != " Wszystkie gr.cenowe") { zapytanie = zapytanie + " and poj_grupacenowa=@grupacenowa "; parametryPoj.Add(new SqlParameter("@grupacenowa", cbWypGrCenowa.Text)); }
                        // A branch filter also lets through vehicles whose branch is 'Dowolny'.
                        if (cbWypOddzial.Text != " Wszystkie oddziały") { zapytanie = zapytanie + " and (poj_oddzial=@oddzial or poj_oddzial='Dowolny') "; parametryPoj.Add(new SqlParameter("@oddzial", cbWypOddzial.Text)); }
                        // Text starting with "S#: " is an exact symbol choice. Anything else is a
                        // free search in which spaces become % wildcards, so "ab 12" becomes
                        // "%ab%12%", matched against the symbol, make, model and registration
                        // joined in that order.
                        if (textSymbolPoj.Text.Trim() != "")
                        {
                            if (textSymbolPoj.Text.Trim().StartsWith("S#: "))
                            {
                                zapytanie = zapytanie + " and poj_symbol=@symbolPoj ";
                                parametryPoj.Add(new SqlParameter("@symbolPoj", textSymbolPoj.Text.Trim().Replace("S#: ", "")));
                            }
                            else
                            {
                                zapytanie = zapytanie + " and poj_symbol+isnull(poj_marka,'')+' '+isnull(poj_model,'')+' '+isnull(poj_nrrej,'')+' '+poj_symbol+isnull(poj_marka,'')+' '+isnull(poj_model,'')+' '+isnull(poj_nrrej,'')+' '+poj_symbol+isnull(poj_marka,'')+' '+isnull(poj_model,'')+' '+isnull(poj_nrrej,'') like @szukajPoj ";
                                parametryPoj.Add(new SqlParameter("@szukajPoj", "%" + textSymbolPoj.Text.Trim().Replace(" ", "%") + "%"));
                            }
                        }
                        // The purpose filter is always added, taking its value from
                        // programWybranyPrzeznaczenie.
                        zapytanie = zapytanie + " and poj_przeznaczenie = '" + Properties.Settings.Default.programWybranyPrzeznaczenie + "' ";

                        // With chWypWyposazenie unchecked, vehicles flagged in
                        // poj_aktywnyWyposazenie are left out; a NULL flag counts as 0.
                        if (!chWypWyposazenie.Checked)
                        {
                            zapytanie += " and isnull(poj_aktywnyWyposazenie,0) = 0 ";
                        }

                        // The vehicle query returns poj_id as column 0 and a two-line label (make
                        // and model, CRLF, registration) as column 1, and the row loop reads them
                        // by those positions. Only active vehicles with a non-empty name are
                        // listed.
                        var zapytanieKategorii = "select poj_id,poj_marka+' '+ poj_model+ CHAR(13)+CHAR(10) + poj_nrrej from zenvodor_wyp_pojazdy where poj_Aktywny=1 and poj_marka+ poj_model+ poj_nrrej<>'' <where> order by poj_marka+ poj_model+ poj_nrrej ";
                        // The sort setting replaces the name ordering with ordering by
                        // registration; the Replace works only while its search text matches the
                        // query exactly.
                        if(Properties.Settings.Default.oknoWypozyczalniaSortujPoNazwie == true) zapytanieKategorii = zapytanieKategorii.Replace("order by poj_marka+ poj_model+ poj_nrrej", "order by poj_nrrej");
                        // For the "Urządzenia" purpose the label starts with the symbol and the
                        // ordering includes it, with the same registration-order option.
                        if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                        {
                            zapytanieKategorii = "select poj_id,poj_symbol+' '+poj_marka+' '+ poj_model+ CHAR(13)+CHAR(10) + poj_nrrej from zenvodor_wyp_pojazdy where poj_Aktywny=1 and poj_symbol+poj_marka+ poj_model+ poj_nrrej<>'' <where> order by poj_symbol+poj_marka+ poj_model+ poj_nrrej";
                            if (Properties.Settings.Default.oknoWypozyczalniaSortujPoNazwie == true) zapytanieKategorii = zapytanieKategorii.Replace("order by poj_symbol+poj_marka+ poj_model+ poj_nrrej", "order by poj_nrrej");
                        }

                        // Availability drops any vehicle with a reservation overlapping the range,
                        // meaning one that starts before the end day's ...9999 bound and ends
                        // after the start day's ...0000 bound. Appending 0000 and 9999 to the date
                        // digits makes the bounds cover both end days whole, since any HHmm lies
                        // between them.
                        if (chWypDostepne.Checked)
                            zapytanie = zapytanie + " and poj_id not in (SELECT [rez_pojazd] FROM [zenvodor_wyp__rezerwacje] where rez_start < '" + dtRezDo.Text.Replace("-", "") + "9999' and  rez_stop > '" + dtRezOd.Text.Replace("-", "") + "0000' ) ";

                        // The collected clauses replace <where>; even with no optional filters the
                        // purpose clause is inserted.
                        zapytanieKategorii = zapytanieKategorii.Replace("<where>", zapytanie);
                        SqlDataAdapter da = new SqlDataAdapter(zapytanieKategorii, con);
                        da.SelectCommand.Parameters.AddRange(parametryPoj.ToArray());

                        // The vehicle list is filled and the connection closed here; it is
                        // reopened for the reservation query.
                        da.Fill(dt);
                        con.Close();
                        int licznik = 1;


                        try
                        {
                            // Each vehicle gets one row whose cells are all replaced by
                            // DataGridViewTextBoxCellEx. The span step below casts the anchor cell
                            // to that type to set ColumnSpan, so the replacement is required.
                            foreach (DataRow row in dt.Rows)
                            {
                                // The counter first goes into the Pojazdy cell as a 1-based row
                                // number and is overwritten with poj_id below.
                                dgvZlecenia.Rows.Add(new object[] { licznik.ToString() });
                                for (int i = 0; i < dgvZlecenia.Columns.Count; i++)
                                {
                                    dgvZlecenia[i, dgvZlecenia.Rows.Count - 1] = new SpannedDataGridView.DataGridViewTextBoxCellEx();
                                }
                                // Rows[licznik - 1] is the row just added, because the grid
                                // started empty.
                                dgvZlecenia.Rows[licznik - 1].HeaderCell.Value = row[1].ToString();
                                dgvZlecenia.Rows[licznik - 1].Cells["Pojazdy"].Value = row[0].ToString();
                                licznik++;
                            }
                        }
                        catch
                        { }

                        // The built grid is copied to dgvZleceniaKopia so that a later call with
                        // duze false can restore it without querying vehicles again.
                        CopyDataGridView(dgvZlecenia, dgvZleceniaKopia);
                    }
                    else
                    {
                        // Restores the grid cached by the last full rebuild; reservation cells are
                        // then filled afresh below.
                        CopyDataGridView(dgvZleceniaKopia, dgvZlecenia);
                    }
                    // The caption set to "Kartoteki" at the start now gets the grid's row count
                    // appended.
                    ribbonPanel4.Text = "Kartoteki: " + dgvZlecenia.Rows.Count.ToString();

                    //*uzupełnienie danych wiersze
                    var zapytanieKategoriiRez = " and rez_pojazd<>0 ";
                    // The reservation filter starts with rez_pojazd<>0, keeping only reservations
                    // assigned to a vehicle; parametryRez holds the parameters for the clauses
                    // added next.
                    List<SqlParameter> parametryRez = new List<SqlParameter>();

                    // Status and type filters put the combo's SelectedValue into the SQL text;
                    // each is skipped when its text is the leading-space "all" entry.
                    if (cbRezStatus.Text != " Wszystkie") zapytanieKategoriiRez = zapytanieKategoriiRez + " and rez_status=" + cbRezStatus.SelectedValue.ToString() + " ";
                    if (cbRezRodzaj.Text != " Wszystkie") zapytanieKategoriiRez = zapytanieKategoriiRez + " and rez_rodzaj=" + cbRezRodzaj.SelectedValue.ToString() + " ";
                    // The payer filter depends on the sqlProgram back end, because each back end
                    // keeps contractor data in different columns. "S#: " again means an exact
                    // symbol, matched against kh_symbol for two back ends and
                    // Sygnatura_PelnaSygnatura for the third. A sqlProgram value matching none of
                    // them adds no clause.
                    if (textSymbolKH.Text.Trim() != "")
                    {
                        if (textSymbolKH.Text.Trim().StartsWith("S#: "))
                        {
                            if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt GT lub Rewizor GT")
                            {
                                zapytanieKategoriiRez = zapytanieKategoriiRez + " and kh_symbol=@symbolKh ";
                                parametryRez.Add(new SqlParameter("@symbolKh", textSymbolKH.Text.Trim().Replace("S#: ", "")));
                            }
                            if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                            {
                                zapytanieKategoriiRez = zapytanieKategoriiRez + " and kh_symbol=@symbolKh ";
                                parametryRez.Add(new SqlParameter("@symbolKh", textSymbolKH.Text.Trim().Replace("S#: ", "")));
                            }
                            if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                            {
                                zapytanieKategoriiRez = zapytanieKategoriiRez + " and podm.Sygnatura_PelnaSygnatura=@symbolKh ";
                                parametryRez.Add(new SqlParameter("@symbolKh", textSymbolKH.Text.Trim().Replace("S#: ", "")));
                            }
                        }
                        else
                        {

                            // A free payer search matches the chosen back end's name column, with
                            // spaces turned into % wildcards as in the vehicle search.
                            if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt GT lub Rewizor GT")
                            {
                                zapytanieKategoriiRez = zapytanieKategoriiRez + " and adr_Nazwa like @szukajKh ";
                                parametryRez.Add(new SqlParameter("@szukajKh", "%" + textSymbolKH.Text.Trim().Replace(" ", "%") + "%"));
                            }
                            if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                            {
                                zapytanieKategoriiRez = zapytanieKategoriiRez + " and kh_nazwa like @szukajKh ";
                                parametryRez.Add(new SqlParameter("@szukajKh", "%" + textSymbolKH.Text.Trim().Replace(" ", "%") + "%"));
                            }
                            if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                            {
                                zapytanieKategoriiRez = zapytanieKategoriiRez + " and NazwaSkrocona like @szukajKh ";
                                parametryRez.Add(new SqlParameter("@szukajKh", "%" + textSymbolKH.Text.Trim().Replace(" ", "%") + "%"));
                            }
                        }
                    }
                    try
                    {
                        // In the rebuild path the connection was closed after the vehicle fill and
                        // opens again here. In the restore path it is still open from earlier, so
                        // Open throws and the empty catch lets the open connection be used.
                        con.Open();
                    }
                    catch
                    {
                    }


                    // The default query keeps every reservation except those lying wholly before
                    // the start day (rez_start and rez_stopOdbior both below its 0000 bound) or
                    // wholly after the end day (both above its 9999 bound). rezRodzaj marks a
                    // reservation with a parent as '(D)' and others as '(G)'. rezIdnO gives
                    // children their parent's id, so a parent and its children show one number.
                    // The inner join to the address table keeps only unblocked payers with an
                    // address of type 1.
                    var zapytanieRez = " select case when rez_idOjca!=0 then '(D)' else '(G)' end rezRodzaj, case when rez_idOjca!=0 then rez_idOjca else rez_id end rezIdnO, * from zenvodor_wyp__rezerwacje left join zenvodor_wyp__sl_rezstatus on rez_status=rezs_id  left join zenvodor_wyp_pojazdy on rez_pojazd=poj_id left join kh__Kontrahent on kh_Id=rez_platnikid inner join adr__Ewid on adr_IdObiektu=kh_id and kh_zablokowany<>1 and adr_TypAdresu=1 and kh_symbol not like '********************'  where rez_id not in ( select rez_id from zenvodor_wyp__rezerwacje where (rez_start<" + dtRezOd.Text.Replace("-", "") + "0000 and rez_stopOdbior<" + dtRezOd.Text.Replace("-", "") + "0000) or (rez_start>" + dtRezDo.Text.Replace("-", "") + "9999 and rez_stopOdbior>" + dtRezDo.Text.Replace("-", "") + "9999)) " + zapytanieKategoriiRez;


                    // This back end reads payers from its own entity tables, aliases the short
                    // name as adr_Nazwa and keeps only rows whose address type is 'główny' or
                    // missing; the date and filter clauses are unchanged.
                    if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO")
                    {
                        zapytanieRez = " select case when rez_idOjca!=0 then '(D)' else '(G)' end rezRodzaj, case when rez_idOjca!=0 then rez_idOjca else rez_id end rezIdnO,  NazwaSkrocona adr_Nazwa,* from zenvodor_wyp__rezerwacje rez left join zenvodor_wyp__sl_rezstatus on rez_status=rezs_id  left join zenvodor_wyp_pojazdy on rez_pojazd=poj_id   inner join [ModelDanychContainer].[Podmioty] podm on rez.rez_platnikid=podm.id left join [ModelDanychContainer].[Firmy] firmy on firmy.Firma_Podmiot_Id=podm.Id left join ModelDanychContainer.Osoby osoby on osoby.Podmiot_Id=podm.Id    left join [ModelDanychContainer].[Adresy_AdresPodmiotu] lacz on podm.Id=lacz.Podmiot_Id   left join [ModelDanychContainer].[Adresy] adr on adr.Id=lacz.Id   left join [ModelDanychContainer].[AdresySzczegoly] szczegoly on adr.Id=szczegoly.Adres_Id   left join [ModelDanychContainer].[TypyAdresow] typadresu on adr.TypAdresu_Id=typadresu.Id   left join [ModelDanychContainer].[PodmiotGrupa] grlacz on grlacz.Podmioty_Id=podm.Id   left join  [ModelDanychContainer].[Grupy] gr on gr.Id=grlacz.Grupy_Id   left join [ModelDanychContainer].[Kontakty] email on email.Podstawowy=1 and email.Rodzaj_Id=3 and email.Podmiot_Id=podm.id  where (typadresu.Nazwa='główny' or typadresu.Nazwa is null) and rez_id not in ( select rez_id from zenvodor_wyp__rezerwacje where (rez_start<" + dtRezOd.Text.Replace("-", "") + "0000 and rez_stopOdbior<" + dtRezOd.Text.Replace("-", "") + "0000) or (rez_start>" + dtRezDo.Text.Replace("-", "") + "9999 and rez_stopOdbior>" + dtRezDo.Text.Replace("-", "") + "9999)) " + zapytanieKategoriiRez;
                    }
                    // This back end joins its own contractor table and aliases kh_nazwa as
                    // adr_nazwa. Every variant thus exposes the payer name under the column the
                    // cell text reads, and DataRow name lookups ignore case.
                    if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex")
                    {
                        zapytanieRez = " select case when rez_idOjca!=0 then '(D)' else '(G)' end rezRodzaj, case when rez_idOjca!=0 then rez_idOjca else rez_id end rezIdnO, kh_nazwa adr_nazwa, * from zenvodor_wyp__rezerwacje left join zenvodor_wyp__sl_rezstatus on rez_status=rezs_id  left join zenvodor_wyp_pojazdy on rez_pojazd=poj_id left join zenvodor_wyp__kontrahenci on kh_Id=rez_platnikid   where rez_id not in ( select rez_id from zenvodor_wyp__rezerwacje where (rez_start<" + dtRezOd.Text.Replace("-", "") + "0000 and rez_stopOdbior<" + dtRezOd.Text.Replace("-", "") + "0000) or (rez_start>" + dtRezDo.Text.Replace("-", "") + "9999 and rez_stopOdbior>" + dtRezDo.Text.Replace("-", "") + "9999)) " + zapytanieKategoriiRez;
                           }
                    if (AppSettingManager.GetApplicationSettingActual("sqlProgram") == "WF-MAG")
                    {
                        zapytanieRez = "SELECT [NIP]  FROM FIRMA where [ID_FIRMY]=" + AppSettingManager.GetApplicationSettingActual("WfMagFirma");
                    }
                    // The collected payer parameters are attached to whichever query text was
                    // chosen. The whole result is loaded into memory and the connection closed
                    // before any cell is painted.
                    SqlDataAdapter daRez = new SqlDataAdapter(zapytanieRez, con);
                    daRez.SelectCommand.Parameters.AddRange(parametryRez.ToArray());
                    DataTable dtRez = new DataTable();

                    daRez.Fill(dtRez);
                    con.Close();

                    // For every grid row, all loaded reservations are scanned, and for those on
                    // the row's vehicle every column is tested, so the work grows as rows ×
                    // reservations × columns. Each level has its own empty catch, so a bad value
                    // skips only that cell, reservation or row.
                    foreach (DataGridViewRow row in dgvZlecenia.Rows)
                    {
                        try
                        {

                            foreach (DataRow ret in dtRez.Rows)
                            {
                                try
                                {
                                    // A reservation belongs to the row whose hidden Pojazdy cell
                                    // holds its rez_pojazd value, compared as text.
                                    if (ret["rez_pojazd"].ToString() == row.Cells["Pojazdy"].Value.ToString())
                                    {
                                        try
                                        {
                                            // These track the span of the current reservation on
                                            // this row: ost_id is the reservation already
                                            // anchored, col_span and row_span locate the anchor
                                            // cell, and opoznienie_col counts the columns covered.
                                            // All of them are reset for each reservation.
                                            int opoznienie_col = 0;
                                            string ost_id = "";
                                            int row_span = 0;
                                            int col_span = 0;

                                            foreach (DataGridViewColumn col in dgvZlecenia.Columns)
                                            {
                                                if (col.Name == "Pojazdy")
                                                {
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        // A column is covered when its key is at or after
                                                        // rez_start and before rez_stopOdbior, a half-open
                                                        // range. Example on one day: rez_start ending 0800
                                                        // and rez_stopOdbior ending 1100 fill the 08.00,
                                                        // 09.00 and 10.00 columns but not 11.00. With the
                                                        // 24-hour step, a reservation fills a day's single
                                                        // column only if it starts at or before that hour
                                                        // and ends after it.
                                                        if (Convert.ToDecimal(col.Name) >= Convert.ToDecimal(ret["rez_start"].ToString()) && Convert.ToDecimal(col.Name) < Convert.ToDecimal(ret["rez_stopOdbior"].ToString()))
                                                        {
                                                            DataGridViewCell cell = dgvZlecenia.Rows[row.Index].Cells[col.Index];

                                                            // Every covered cell gets the same text. The first
                                                            // line holds the shared reservation number in
                                                            // parentheses, the (D) or (G) mark and the payer
                                                            // name; the second holds the receiving person and
                                                            // the phone number.
                                                            cell.Value = "(" + ret["rezIdnO"].ToString() + ") " + ret["rezRodzaj"].ToString() + " " + ret["adr_nazwa"].ToString() + "\r\n" + ret["rez_odebral"].ToString() + ", tel.: " + ret["rez_tel"].ToString();

                                                            // The first covered column of a reservation becomes
                                                            // the anchor: its position is recorded, the count
                                                            // starts at 1 and the cell is coloured from the
                                                            // status's rezs_kR, rezs_kG and rezs_kB values. Each
                                                            // further covered column adds 1 to the count.
                                                            if (ost_id != ret["rez_id"].ToString())
                                                            {
                                                                col_span = col.Index;
                                                                row_span = row.Index;
                                                                ost_id = ret["rez_id"].ToString();
                                                                opoznienie_col = 1;
                                                                dgvZlecenia.Rows[row_span].Cells[col_span].Style.BackColor = Color.FromArgb(Convert.ToInt16(ret["rezs_kR"].ToString()), Convert.ToInt16(ret["rezs_kG"].ToString()), Convert.ToInt16(ret["rezs_kB"].ToString()));
                                                            }
                                                            else
                                                                opoznienie_col += 1;

                                                            // The anchor's ColumnSpan is set to the running
                                                            // count after each covered column, so it ends equal
                                                            // to the number of covered columns. In the 08.00 to
                                                            // 10.00 example it is set to 1, then 2, then 3. The
                                                            // cast requires the anchor to be the
                                                            // DataGridViewTextBoxCellEx placed when the rows
                                                            // were built.
                                                            if (opoznienie_col > 0)
                                                            {
                                                                SpannedDataGridView.DataGridViewTextBoxCellEx cl = (SpannedDataGridView.DataGridViewTextBoxCellEx)dgvZlecenia[col_span, row_span];
                                                                cl.ColumnSpan = opoznienie_col;
                                                            }
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                            }
                        }
                        catch
                        {
                        }
                        // The saved cursor and scroll position are restored after each row is
                        // filled, not once at the end; the try covers saved indices that no longer
                        // fit the new grid.
                        if (kursor_kolumna > -1)
                        {
                            try
                            {
                                dgvZlecenia.CurrentCell = dgvZlecenia.Rows[kursor_wiersz].Cells[kursor_kolumna];
                                dgvZlecenia.FirstDisplayedScrollingRowIndex = odswiez_wiersz;
                                dgvZlecenia.FirstDisplayedScrollingColumnIndex = odswiez_kolumna;
                            }
                            catch
                            {
                            }
                        }
                    }

                    // Formats and hides columns by name; the Pojazdy and hour-key columns match
                    // none of these names and keep the settings given when they were created.
                    foreach (DataGridViewColumn col in dgvZlecenia.Columns)
                    {
                        if (col.Name == "id" || col.Name == "kh_id" || col.Name == "nr" || col.Name == "ROZ" || col.Name == "Rok")
                        {
                            col.Visible = false;
                        }
                        if (col.Name == "Netto" || col.Name == "Brutto")
                        {
                            col.DefaultCellStyle.Format = "n2";
                            col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        }
                        if (col.Name == "Stan")
                        {
                            col.DefaultCellStyle.Format = "n3";
                            col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        }
                    }
                    string[] wartosci = ";;;;;;;;82;;93;96;".Split(';');
                    foreach (DataGridViewColumn col in dgvZlecenia.Columns)
                    {
                        try
                        {
                            col.Width = Convert.ToInt16(wartosci[col.Index]);
                        }
                        catch
                        {
                            break;
                        }
                    }

                    // The bottom panel height is applied again from settings after the grid has
                    // been filled.
                    if (Properties.Settings.Default.oknoWypozyczalniaDolnaWysokosc != tableLayoutPanel1.RowStyles[2].Height) { tableLayoutPanel1.RowStyles[2].Height = Properties.Settings.Default.oknoWypozyczalniaDolnaWysokosc; }
                }
            }
        }

        #endregion
    }
}
