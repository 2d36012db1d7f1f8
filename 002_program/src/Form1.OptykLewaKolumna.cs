/*
 * Fills the left-hand column for the combo box cbLewaOptyk, either with a web page in the
 * wbLewaOptyk browser or with a list in the dgvOptykLewa2 grid. The handler first stores the
 * chosen text in lewaOptykWybrane and stops while the wczytuje flag is set or when the selected
 * program is neither "Optyk" nor "Produkcja". It then hides both left panels and picks one branch
 * by the exact combo text. Most branches build a SQL Server query string and pass it to
 * dgvWyliczLewaOptyk; the web-visit and messenger branches read MySQL tables through a
 * parameterised adapter. After the branch runs, the edition and subscription settings may empty
 * the grid again. Every exception is caught and dropped without a message.
 */
using System;
using System.Data;
using System.Linq;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml.Serialization;
using MySql.Data.MySqlClient;
using DevComponents.DotNetBar;
using System.Net;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.Win32;
using Program.Properties;
using Pechkin;


namespace Program
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region LEWA STRONA - TRANSAKCJE OPTYK
        /// <summary>
        /// Runs on every selection change, including changes made in code. It matches the combo
        /// text exactly, so a text with no matching branch leaves both panels hidden.
        /// </summary>
        private void cbLewaOptyk_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Stores the choice before the early returns below. A selection made while wczytuje is
            // set, or under another program, is therefore still stored. An empty text never
            // overwrites the last stored value.
            if (cbLewaOptyk.Text != "") {
                lewaOptykWybrane = cbLewaOptyk.Text;
            }

           
            // Catches anything thrown below, such as a failed database connection or a missing
            // grid column. When that happens the panels keep whatever visibility they had reached,
            // and the user sees no error.
            try
            {
                // While the form is loading, nothing is queried or shown; only lewaOptykWybrane
                // has been updated.
                if (wczytuje) {
                    return;
                }

                // The whole column is used only when the selected program is "Optyk" or
                // "Produkcja". Any other value returns before the panels are touched.
                if (Properties.Settings.Default.programWybrany != "Optyk" && Properties.Settings.Default.programWybrany != "Produkcja")
                {
                    return;
                }

                // Both panels are hidden first, so only the branch that matches can make its own
                // panel visible again.
                panelLewaOptyk1.Visible = false;
                panelLewaOptyk2.Visible = false;

                // The print control is visible for every list. Only the "Strona główna" branch
                // hides it again.
                minOptykLewoDrukuj.Visible = true;
                // Keeps the grid row index from before the grid is cleared. Each branch passes it
                // to dgvWyliczLewaOptyk, and if that call throws, the branch retries with row 0.
                int indexRowLewaOptyk = 0;
                try {
                    // CurrentRow is null when the grid has no current row. The resulting exception
                    // is swallowed, so the index stays 0.
                    indexRowLewaOptyk = dgvOptykLewa2.CurrentRow.Index;
                } catch {
                }

                // The branch text box is trimmed and each single quote is doubled, because the
                // value is placed inside quoted SQL literals. Most queries use it as a LIKE
                // prefix: "A1" matches zl_nrroz "A1" and also "A12". The "Przypisane zlecenia"
                // counts compare it with "=" instead.
                string oddzial = tZlecOddzial.Text.Trim().Replace("'", "''");
                // A null purpose setting becomes an empty string, and its single quotes are
                // doubled, because it too is placed inside quoted SQL literals.
                string przeznaczenie = (Properties.Settings.Default.programWybranyPrzeznaczenie ?? "").Replace("'", "''");


                // The start page is tried only when czyJestInternet reports a connection. Offline,
                // the text matches no other branch, so the column stays empty.
                if (cbLewaOptyk.Text == "Strona główna" && czyJestInternet())
                {
                    // This branch shows the browser panel and hides the print control, because
                    // there is no list to print.
                    minOptykLewoDrukuj.Visible = false;
                    panelLewaOptyk1.Dock = DockStyle.Fill;
                    panelLewaOptyk1.Visible = true;
                    try
                    {
                        // If the browser already holds a document, the method returns and the page
                        // is not loaded again. When Document is null, ToString throws, the error
                        // is swallowed, and loading goes ahead.
                        if (wbLewaOptyk.Document.ToString() != "") { return; }
                    }
                    catch { }
                     
                    // A HEAD request checks whether a start page exists for this SubiektNIP
                    // without downloading it. The timeout is 1500 ms and no proxy is used, so a
                    // slow or missing server fails quickly.
                    try {
                        var request = System.Net.WebRequest.Create("http://updates.example/!ustawienia/multiprogram/stronaglowna/" + Properties.Settings.Default.SubiektNIP + ".html");
                        request.Timeout = 1500;
                        request.Proxy = null;
                        request.Method = "HEAD";
                        // GetResponse throws on an error status or a timeout. That sends control
                        // to the catch below, and the Navigate on the next line is skipped.
                        var response = request.GetResponse() as System.Net.HttpWebResponse;
                        // Navigation happens only after the HEAD request succeeded, and it uses
                        // the same per-NIP address.
                        wbLewaOptyk.Navigate("http://updates.example/!ustawienia/multiprogram/stronaglowna/" + Properties.Settings.Default.SubiektNIP + ".html");
                    }
                    catch {
                        // The fallback page depends on the purpose setting. Only "Samochody" and
                        // "Urządzenia" have one; any other purpose leaves the browser without a
                        // new page.
                        if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Samochody")
                        {
                            wbLewaOptyk.Navigate("http://updates.example/!ustawienia/multiprogram/stronaglowna/1111111111s.html");
                        }
                        else if (Properties.Settings.Default.programWybranyPrzeznaczenie == "Urządzenia")
                        {
                            wbLewaOptyk.Navigate("http://updates.example/!ustawienia/multiprogram/stronaglowna/1111111111u.html");
                        }

                    }
                }
                else if (cbLewaOptyk.Text == "Zlecenia Otwarte")
                {

                    // Every grid branch follows the same steps. It shows panel 2 filling the
                    // column, clears the old data, sets the row height, hides the row headers,
                    // fills the grid from a query, and then styles column 0.
                    panelLewaOptyk2.Dock = DockStyle.Fill;
                    panelLewaOptyk2.Visible = true;
                    // Unbinding first stops the previous list's columns and rows from staying
                    // while the new query runs.
                    dgvOptykLewa2.DataSource = null;
                    // A height of 80 gives room for the four lines that each row text joins with
                    // CHAR(13)+CHAR(10).
                    dgvOptykLewa2.RowTemplate.Height = 80;
                    dgvOptykLewa2.RowHeadersVisible = false;
                    string tTEXT = "";

                    // Builds one text cell per order: the opening and closing dates in style 102
                    // (yyyy.mm.dd), then the number and customer, the phone, and the make and
                    // model. The make and model fall back to 'Brak' when no vehicle row joins.
                    // Under SQL Server's default null rule, a null phone makes the whole cell
                    // null. Only status symbol 'O' is listed, newest opening date first.
                    tTEXT = "select CONVERT(VARCHAR(10), zl_dataOtwarcia, 102)+'/'+CONVERT(VARCHAR(10), zl_dataZamkniecia, 102) + CHAR(13)+CHAR(10) +zl_nrpelny+' '+zl_kontrahentNazwa+ CHAR(13)+CHAR(10) +'Tel.: '+zl_telefon + CHAR(13)+CHAR(10) + isnull(poj_marka+' '+poj_model,'Brak') [Otwarte],zl_id from zenvodor_wyp_SerZlecenia left join zenvodor_wyp__sl_zlecStatus on zl_status=zlecs_id  left join zenvodor_wyp_pojazdy on zl_pojid=poj_id where zlecs_symbol in('O') and zl_przeznaczenie='" + przeznaczenie + "' and zl_program='" + Properties.Settings.Default.programWybrany + "' and zl_nrroz like '" + oddzial + "%' order by zl_dataOtwarcia desc, zl_dataZamkniecia desc,zl_rok desc,zl_nr desc";
                    // The first attempt restores the remembered row. The catch repeats the same
                    // query with row 0, for example when the new list is shorter than the old
                    // position.
                    try
                    {
                        dgvWyliczLewaOptyk(tTEXT, indexRowLewaOptyk);
                    }
                    catch { dgvWyliczLewaOptyk(tTEXT, 0); }
                    // Wrapping lets the CR/LF separators show as separate lines inside the single
                    // visible cell.
                    dgvOptykLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    // Column 0 takes the grid width minus 20 pixels, so one column fills the
                    // panel.
                    dgvOptykLewa2.Columns[0].Width = dgvOptykLewa2.Width - 20;
                    // Adds the row count to the header text from the SQL alias; 12 rows give
                    // "Otwarte (12)".
                    dgvOptykLewa2.Columns[0].HeaderText = dgvOptykLewa2.Columns[0].HeaderText + " (" + dgvOptykLewa2.Rows.Count.ToString() + ")";
                    // Column 1 carries zl_id, which stays hidden.
                    dgvOptykLewa2.Columns[1].Visible = false;

                }
                else if (cbLewaOptyk.Text == "Zlecenia Otwarte SKŁADANE")
                {

                    // This is the same layout as the "Zlecenia Otwarte" list, but the rows have
                    // status symbol 'O-S'.
                    panelLewaOptyk2.Dock = DockStyle.Fill;
                    panelLewaOptyk2.Visible = true;
                    dgvOptykLewa2.DataSource = null;
                    dgvOptykLewa2.RowTemplate.Height = 80;
                    dgvOptykLewa2.RowHeadersVisible = false;

                    string tTEXT = "";

                    // This query differs from the plain open list only in the status filter
                    // ('O-S') and the column alias, which becomes the header text.
                    tTEXT = "select CONVERT(VARCHAR(10), zl_dataOtwarcia, 102)+'/'+CONVERT(VARCHAR(10), zl_dataZamkniecia, 102) + CHAR(13)+CHAR(10) +zl_nrpelny+' '+zl_kontrahentNazwa+ CHAR(13)+CHAR(10) +'Tel.: '+zl_telefon + CHAR(13)+CHAR(10) + isnull(poj_marka+' '+poj_model,'Brak') [Otwarte na Optykie],zl_id from zenvodor_wyp_SerZlecenia left join zenvodor_wyp__sl_zlecStatus on zl_status=zlecs_id  left join zenvodor_wyp_pojazdy on zl_pojid=poj_id where zlecs_symbol in('O-S') and zl_przeznaczenie='" + przeznaczenie + "' and zl_program='" + Properties.Settings.Default.programWybrany + "' and zl_nrroz like '" + oddzial + "%' order by zl_dataOtwarcia desc, zl_dataZamkniecia desc,zl_rok desc,zl_nr desc";

                    // The remembered row is tried first. If that throws, the same query runs again
                    // with row 0.
                    try
                    {
                        dgvWyliczLewaOptyk(tTEXT, indexRowLewaOptyk);
                    }
                    catch { dgvWyliczLewaOptyk(tTEXT, 0); }
                    // Column 0 wraps and fills the width, as in the other order lists.
                    dgvOptykLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    dgvOptykLewa2.Columns[0].Width = dgvOptykLewa2.Width - 20;
                    // Adds the number of loaded rows to the header in brackets.
                    dgvOptykLewa2.Columns[0].HeaderText = dgvOptykLewa2.Columns[0].HeaderText + " (" + dgvOptykLewa2.Rows.Count.ToString() + ")";
                    dgvOptykLewa2.Columns[1].Visible = false;

                }
                else if (cbLewaOptyk.Text == "Zlecenia Otwarte PO TERMINIE")
                {

                    // This list shows orders past their closing date, in any of the three open
                    // statuses.
                    panelLewaOptyk2.Dock = DockStyle.Fill;
                    panelLewaOptyk2.Visible = true;
                    dgvOptykLewa2.DataSource = null;
                    dgvOptykLewa2.RowTemplate.Height = 80;
                    dgvOptykLewa2.RowHeadersVisible = false;

                    string tTEXT = "";

                    // Orders with status 'O', 'O-S' or 'O-P' are kept only when zl_dataZamkniecia
                    // is before today's date; CONVERT(date, getdate()) drops the time. An order
                    // due yesterday is listed, and one due today is not.
                    tTEXT = "select CONVERT(VARCHAR(10), zl_dataOtwarcia, 102)+'/'+CONVERT(VARCHAR(10), zl_dataZamkniecia, 102) + CHAR(13)+CHAR(10) +zl_nrpelny+' '+zl_kontrahentNazwa+ CHAR(13)+CHAR(10) +'Tel.: '+zl_telefon + CHAR(13)+CHAR(10) + isnull(poj_marka+' '+poj_model,'Brak') [Otwarte PO TERMINIE],zl_id from zenvodor_wyp_SerZlecenia left join zenvodor_wyp__sl_zlecStatus on zl_status=zlecs_id  left join zenvodor_wyp_pojazdy on zl_pojid=poj_id where zlecs_symbol in('O','O-S','O-P') and zl_przeznaczenie='" + przeznaczenie + "' and zl_program='" + Properties.Settings.Default.programWybrany + "' and zl_nrroz like '" + oddzial + "%'  and zl_dataZamkniecia < CONVERT(date, getdate()) order by zl_dataOtwarcia desc, zl_dataZamkniecia desc,zl_rok desc,zl_nr desc";

                    // A failure at the remembered row falls back to row 0, as in the other lists.
                    try
                    {
                        dgvWyliczLewaOptyk(tTEXT, indexRowLewaOptyk);
                    }
                    catch { dgvWyliczLewaOptyk(tTEXT, 0); }
                    // The styling is the same as in the other order lists, and zl_id in column 1
                    // is hidden.
                    dgvOptykLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    dgvOptykLewa2.Columns[0].Width = dgvOptykLewa2.Width - 20;
                    // The count in the header is the number of overdue rows loaded.
                    dgvOptykLewa2.Columns[0].HeaderText = dgvOptykLewa2.Columns[0].HeaderText + " (" + dgvOptykLewa2.Rows.Count.ToString() + ")";
                    dgvOptykLewa2.Columns[1].Visible = false;

                }
                else if (cbLewaOptyk.Text == "Zlecenia Otwarte Priorytet")
                {

                    // This list shows only orders with status symbol 'O-P'.
                    panelLewaOptyk2.Dock = DockStyle.Fill;
                    panelLewaOptyk2.Visible = true;
                    dgvOptykLewa2.DataSource = null;
                    dgvOptykLewa2.RowTemplate.Height = 80;
                    dgvOptykLewa2.RowHeadersVisible = false;

                    string tTEXT = "";

                    // The query is the same as the open-order query except for the 'O-P' status
                    // filter and the header alias.
                    tTEXT = "select CONVERT(VARCHAR(10), zl_dataOtwarcia, 102)+'/'+CONVERT(VARCHAR(10), zl_dataZamkniecia, 102) + CHAR(13)+CHAR(10) +zl_nrpelny+' '+zl_kontrahentNazwa+ CHAR(13)+CHAR(10) +'Tel.: '+zl_telefon + CHAR(13)+CHAR(10) + isnull(poj_marka+' '+poj_model,'Brak') [Otwarte priorytet],zl_id from zenvodor_wyp_SerZlecenia left join zenvodor_wyp__sl_zlecStatus on zl_status=zlecs_id  left join zenvodor_wyp_pojazdy on zl_pojid=poj_id where zlecs_symbol in('O-P') and zl_przeznaczenie='" + przeznaczenie + "' and zl_program='" + Properties.Settings.Default.programWybrany + "' and zl_nrroz like '" + oddzial + "%' order by zl_dataOtwarcia desc, zl_dataZamkniecia desc,zl_rok desc,zl_nr desc";

                    // The first attempt reuses the remembered row index; the retry uses 0.
                    try
                    {
                        dgvWyliczLewaOptyk(tTEXT, indexRowLewaOptyk);
                    }
                    catch { dgvWyliczLewaOptyk(tTEXT, 0); }
                    // Wrapping and width match the other lists, so the four text lines fit in one
                    // cell.
                    dgvOptykLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    dgvOptykLewa2.Columns[0].Width = dgvOptykLewa2.Width - 20;
                    // Adds the row count to the header, and column 1 (zl_id) is hidden next.
                    dgvOptykLewa2.Columns[0].HeaderText = dgvOptykLewa2.Columns[0].HeaderText + " (" + dgvOptykLewa2.Rows.Count.ToString() + ")";
                    dgvOptykLewa2.Columns[1].Visible = false;

                }
                else if (cbLewaOptyk.Text == "Zlecenia Otwarte oczekują na części")
                {

                    // This list covers open orders whose subtype symbol is 'OC'.
                    panelLewaOptyk2.Dock = DockStyle.Fill;
                    panelLewaOptyk2.Visible = true;
                    dgvOptykLewa2.DataSource = null;
                    dgvOptykLewa2.RowTemplate.Height = 80;
                    dgvOptykLewa2.RowHeadersVisible = false;
                    string tTEXT = "";

                    // Status is matched by zlecs_nazwa starting with 'otwarte', not by symbol, so
                    // every open status counts. The subtype table is left-joined, but the WHERE
                    // test on zlecrp_symbol drops orders that have no subtype row. The header text
                    // comes from the alias '[Otwarte na Optykie]'.
                    tTEXT = "select CONVERT(VARCHAR(10), zl_dataOtwarcia, 102)+'/'+CONVERT(VARCHAR(10), zl_dataZamkniecia, 102) + CHAR(13)+CHAR(10) +zl_nrpelny+' '+zl_kontrahentNazwa+ CHAR(13)+CHAR(10) +'Tel.: '+zl_telefon + CHAR(13)+CHAR(10) + isnull(poj_marka+' '+poj_model,'Brak') [Otwarte na Optykie],zl_id from zenvodor_wyp_SerZlecenia left join zenvodor_wyp__sl_zlecStatus on zl_status=zlecs_id  left join zenvodor_wyp_pojazdy on zl_pojid=poj_id left join zenvodor_wyp__sl_zlecRodzajPod on zlecrp_id = zl_podtyp where zlecs_nazwa like 'otwarte%' and zlecrp_symbol = 'OC' and zl_przeznaczenie='" + przeznaczenie + "' and zl_program='" + Properties.Settings.Default.programWybrany + "' and zl_nrroz like '" + oddzial + "%' order by zl_dataOtwarcia desc, zl_dataZamkniecia desc,zl_rok desc,zl_nr desc";

                    // The remembered row is tried first; row 0 is the fallback.
                    try
                    {
                        dgvWyliczLewaOptyk(tTEXT, indexRowLewaOptyk);
                    }
                    catch { dgvWyliczLewaOptyk(tTEXT, 0); }
                    // Column 0 wraps and fills the width; the header count and the hidden zl_id
                    // follow.
                    dgvOptykLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    dgvOptykLewa2.Columns[0].Width = dgvOptykLewa2.Width - 20;
                    // The count shown is the number of 'OC' open orders loaded.
                    dgvOptykLewa2.Columns[0].HeaderText = dgvOptykLewa2.Columns[0].HeaderText + " (" + dgvOptykLewa2.Rows.Count.ToString() + ")";
                    dgvOptykLewa2.Columns[1].Visible = false;

                }
                else if (cbLewaOptyk.Text == "Zlecenia Zawieszone oczekują na części")
                {

                    // This is the same 'OC' subtype list, but for orders whose status symbol is
                    // 'Z'.
                    panelLewaOptyk2.Dock = DockStyle.Fill;
                    panelLewaOptyk2.Visible = true;
                    dgvOptykLewa2.DataSource = null;
                    dgvOptykLewa2.RowTemplate.Height = 80;
                    dgvOptykLewa2.RowHeadersVisible = false;
                    string tTEXT = "";

                    // The filter is the exact symbol 'Z', not a name pattern. Orders with no
                    // subtype row drop out because of the zlecrp_symbol test.
                    tTEXT = "select CONVERT(VARCHAR(10), zl_dataOtwarcia, 102)+'/'+CONVERT(VARCHAR(10), zl_dataZamkniecia, 102) + CHAR(13)+CHAR(10) +zl_nrpelny+' '+zl_kontrahentNazwa+ CHAR(13)+CHAR(10) +'Tel.: '+zl_telefon + CHAR(13)+CHAR(10) + isnull(poj_marka+' '+poj_model,'Brak') [Otwarte na Optykie],zl_id from zenvodor_wyp_SerZlecenia left join zenvodor_wyp__sl_zlecStatus on zl_status=zlecs_id  left join zenvodor_wyp_pojazdy on zl_pojid=poj_id left join zenvodor_wyp__sl_zlecRodzajPod on zlecrp_id = zl_podtyp  where zlecs_symbol ='Z' and zlecrp_symbol = 'OC' and zl_przeznaczenie='" + przeznaczenie + "' and zl_program='" + Properties.Settings.Default.programWybrany + "' and zl_nrroz like '" + oddzial + "%' order by zl_dataOtwarcia desc, zl_dataZamkniecia desc,zl_rok desc,zl_nr desc";

                    // A failure at the remembered row is retried with row 0.
                    try
                    {
                        dgvWyliczLewaOptyk(tTEXT, indexRowLewaOptyk);
                    }
                    catch { dgvWyliczLewaOptyk(tTEXT, 0); }
                    // The styling is the same as in the other order lists.
                    dgvOptykLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    dgvOptykLewa2.Columns[0].Width = dgvOptykLewa2.Width - 20;
                    // Adds the row count to the header, and zl_id is hidden next.
                    dgvOptykLewa2.Columns[0].HeaderText = dgvOptykLewa2.Columns[0].HeaderText + " (" + dgvOptykLewa2.Rows.Count.ToString() + ")";
                    dgvOptykLewa2.Columns[1].Visible = false;

                }
                else if (cbLewaOptyk.Text == "Zlecenia WYKONANE - bez dokumentu")
                {

                    // This list shows finished orders that have no document.
                    panelLewaOptyk2.Dock = DockStyle.Fill;
                    panelLewaOptyk2.Visible = true;
                    dgvOptykLewa2.DataSource = null;
                    // A height of 95 leaves room for the sum line, which replaces the vehicle
                    // line.
                    dgvOptykLewa2.RowTemplate.Height = 95;
                    dgvOptykLewa2.RowHeadersVisible = false;
                    string tTEXT = "";

                    // Status must be 'W' and zl_dokid must equal the empty string, so a null
                    // zl_dokid does not match. The last line adds zl_wartoscTowaryB and
                    // zl_wartoscUslugiB and formats the total with convert style 1.
                    tTEXT = "select CONVERT(VARCHAR(10), zl_dataOtwarcia, 102)+'/'+CONVERT(VARCHAR(10), zl_dataZamkniecia, 102) + CHAR(13)+CHAR(10) +zl_nrpelny+' '+zl_kontrahentNazwa+ CHAR(13)+CHAR(10) +'Tel.: '+zl_telefon  + CHAR(13)+CHAR(10) +' suma: '+convert(varchar(30), (zl_wartoscTowaryB+zl_wartoscUslugiB), 1)  [Zlecenia WYKONANE],zl_id from zenvodor_wyp_SerZlecenia left join zenvodor_wyp__sl_zlecStatus on zl_status=zlecs_id  left join zenvodor_wyp_pojazdy on zl_pojid=poj_id left join zenvodor_wyp__sl_zlecRodzajPod on zlecrp_id = zl_podtyp  where zlecs_symbol ='W' and zl_dokid ='' and zl_przeznaczenie='" + przeznaczenie + "' and zl_program='" + Properties.Settings.Default.programWybrany + "' and zl_nrroz like '" + oddzial + "%' order by zl_dataOtwarcia desc, zl_dataZamkniecia desc,zl_rok desc,zl_nr desc";

                    // The remembered row is tried first; row 0 is the fallback.
                    try
                    {
                        dgvWyliczLewaOptyk(tTEXT, indexRowLewaOptyk);
                    }
                    catch { dgvWyliczLewaOptyk(tTEXT, 0); }
                    // Column 0 wraps so the sum line shows under the phone line.
                    dgvOptykLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    dgvOptykLewa2.Columns[0].Width = dgvOptykLewa2.Width - 20;
                    // Adds the row count to the header; column 1 (zl_id) is hidden next.
                    dgvOptykLewa2.Columns[0].HeaderText = dgvOptykLewa2.Columns[0].HeaderText + " (" + dgvOptykLewa2.Rows.Count.ToString() + ")";
                    dgvOptykLewa2.Columns[1].Visible = false;

                }
                else if (cbLewaOptyk.Text == "Przypisane zlecenia - Otwarte")
                {

                    // This list shows counts per person, with two lines per row.
                    panelLewaOptyk2.Dock = DockStyle.Fill;
                    panelLewaOptyk2.Visible = true;
                    dgvOptykLewa2.DataSource = null;
                    // A height of 40 fits the name line and the counts line.
                    dgvOptykLewa2.RowTemplate.Height = 40;
                    string tTEXT = "";
                    // The outer select joins each person's name and three counts into one cell,
                    // for example "Name\r\n O:2; O-P:0; O-S:1". The second column repeats the name
                    // and is hidden later.
                    tTEXT += "select  Prowadzący+ CHAR(13)+CHAR(10) +' O:'+convert(varchar(30), O, 1)+'; O-P:'+convert(varchar(30), [O-P], 1)+'; O-S:'+convert(varchar(30), [o-s], 1)+'' [Przypisane zlecenia - Otwarte] ,Prowadzący from ";
                    // The inner query groups the orders by zl_mechanik, giving one row per person
                    // who has any order for this purpose, program and branch.
                    tTEXT += " ( select zl_mechanik Prowadzący";
                    // Each count is a subquery tied to the outer row through nagl.zl_mechanik. It
                    // uses the same purpose, program and branch filters, with the branch compared
                    // by equality, not as a prefix.
                    tTEXT += " , [O]= (select COUNT( zl_id) from zenvodor_wyp_SerZlecenia left join zenvodor_wyp__sl_zlecStatus on zl_status=zlecs_id where zlecs_symbol ='o' and  zl_mechanik=nagl.zl_mechanik and zl_przeznaczenie='" + przeznaczenie + "' and zl_program = '" + Properties.Settings.Default.programWybrany + "'and zl_nrroz = '" + oddzial + "'  )";
                    // Same as the 'o' count, but for status 'o-s'.
                    tTEXT += " , [O-S] = (select COUNT( zl_id) from zenvodor_wyp_SerZlecenia left join zenvodor_wyp__sl_zlecStatus on zl_status=zlecs_id where zlecs_symbol = 'o-s'  and  zl_mechanik=nagl.zl_mechanik and zl_przeznaczenie='" + przeznaczenie + "' and zl_program = '" + Properties.Settings.Default.programWybrany + "'and zl_nrroz = '" + oddzial + "'  )";
                    // Same as the 'o' count, but for status 'o-p'.
                    tTEXT += " , [O-P] = (select COUNT( zl_id) from zenvodor_wyp_SerZlecenia left join zenvodor_wyp__sl_zlecStatus on zl_status=zlecs_id where zlecs_symbol ='o-p' and  zl_mechanik=nagl.zl_mechanik and zl_przeznaczenie='" + przeznaczenie + "' and zl_program = '" + Properties.Settings.Default.programWybrany + "'and zl_nrroz = '" + oddzial + "'  )";
                    // The name is matched against rezm_nazwisko+' '+rezm_imie. After the left
                    // join, people missing from that table have a null rezm_del, which counts as
                    // 0, so they are kept. Rows whose three counts add up to 0 are dropped, and
                    // the rest are sorted by name.
                    tTEXT += " from zenvodor_wyp_SerZlecenia nagl where zl_przeznaczenie='" + przeznaczenie + "' and zl_program = '" + Properties.Settings.Default.programWybrany + "'  and zl_nrroz = '" + oddzial + "' group by zl_mechanik ) as wynik left join zenvodor_wyp__sl_mechnik on Prowadzący=rezm_nazwisko+' '+rezm_imie where isnull(rezm_del,0)=0 and O+[O-P]+[o-s]>0 order by Prowadzący ";
                    // Row headers are hidden here, after the query is built, unlike the branches
                    // above.
                    dgvOptykLewa2.RowHeadersVisible = false;
                    // The remembered row is tried first; row 0 is the fallback.
                    try
                    {
                        dgvWyliczLewaOptyk(tTEXT, indexRowLewaOptyk);
                    }
                    catch { dgvWyliczLewaOptyk(tTEXT, 0); }
                    // Column 0 wraps and fills the width.
                    dgvOptykLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    dgvOptykLewa2.Columns[0].Width = dgvOptykLewa2.Width - 20;
                    // The count in the header is the number of people listed, not the number of
                    // orders.
                    dgvOptykLewa2.Columns[0].HeaderText = dgvOptykLewa2.Columns[0].HeaderText + " (" + dgvOptykLewa2.Rows.Count.ToString() + ")";
                    // Column 1 holds the repeated name and stays hidden.
                    dgvOptykLewa2.Columns[1].Visible = false;

                }
                else if (cbLewaOptyk.Text == "Terminarz wizyty 7 dni")
                {

                    // This list shows calendar entries from today through the next seven days.
                    panelLewaOptyk2.Dock = DockStyle.Fill;
                    panelLewaOptyk2.Visible = true;
                    dgvOptykLewa2.DataSource = null;
                    // A height of 90 fits the six text lines of each entry.
                    dgvOptykLewa2.RowTemplate.Height = 90;
                    string tTEXT = "";

                    tTEXT = "";
                    // The first 8 characters of zlk_start and zlk_stop hold the date; they are
                    // compared as text with yyyymmdd strings from today through today+7, both ends
                    // included. LEFT(RIGHT(x,4),2) and RIGHT(x,2) give hours and minutes, so an
                    // ending of "0930" shows as "09:30". The inner join drops entries without a
                    // stand. A null zlk_id or zl_id becomes '0' or '-1'.
                    tTEXT = "select CONVERT(VARCHAR(10), CONVERT(datetime, left(zlk_start,8), 103), 102) +'/'+ LEFT( RIGHT(zlk_start,4),2)+':'+RIGHT(zlk_start,2)+' | '+CONVERT(VARCHAR(10), CONVERT(datetime, left(zlk_stop,8), 103), 102) +'/'+ LEFT( RIGHT(zlk_stop,4),2)+':'+RIGHT(zlk_stop,2) + CHAR(13)+CHAR(10) +zls_nazwa+ CHAR(13)+CHAR(10) +isnull( poj_nrrej+' '+poj_marka+' '+poj_model,'Brak') + CHAR(13)+CHAR(10) +zlk_kontrahentNazwa + CHAR(13)+CHAR(10) + 'Tel.:'+zlk_tel + CHAR(13)+CHAR(10) + isnull(zl_nrpelny,'Brak zlecenia') +' '+isnull(zlecs_nazwa,'') [Terminarz wizyty 7 dni],isnull(zlk_id,'0') zlk_id,isnull(zl_id,'-1') zl_id from zenvodor_wyp_SerKalendarz left join zenvodor_wyp_pojazdy on zlk_pojazd=poj_id inner join zenvodor_wyp_SerStanowiska on zlk_stanowisko=zls_id left join zenvodor_wyp_SerZlecenia on zlk_zlid=zl_id left join zenvodor_wyp__sl_zlecStatus on zl_status=zlecs_id  where left(zlk_start,8) between CONVERT(VARCHAR(10), GETDATE(), 112)  and  CONVERT(VARCHAR(10), GETDATE()+7, 112)  and zlk_przeznaczenie = '" + przeznaczenie + "' and zls_oddzial like '" + oddzial + "%' order by zlk_start,zls_nazwa";

                    // Row headers are hidden before the grid is filled.
                    dgvOptykLewa2.RowHeadersVisible = false;
                    // The remembered row is tried first; row 0 is the fallback.
                    try
                    {
                        dgvWyliczLewaOptyk(tTEXT, indexRowLewaOptyk);
                    }
                    catch { dgvWyliczLewaOptyk(tTEXT, 0); }
                    // Wrapping is needed because each entry has six CR/LF-separated lines.
                    dgvOptykLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    dgvOptykLewa2.Columns[0].Width = dgvOptykLewa2.Width - 20;
                    // The count in the header is the number of calendar entries loaded.
                    dgvOptykLewa2.Columns[0].HeaderText = dgvOptykLewa2.Columns[0].HeaderText + " (" + dgvOptykLewa2.Rows.Count.ToString() + ")";
                    dgvOptykLewa2.Columns[1].Visible = false;
                    // Column 1 (zlk_id) and column 2 (zl_id) both stay hidden; the entry text is
                    // the only visible column.
                    dgvOptykLewa2.Columns[2].Visible = false;
                }
                else if (cbLewaOptyk.Text == "Kolejne wizyty na 10 dni - Plan")
                {

                    // This list shows planned follow-up visits from tomorrow up to ten days ahead.
                    panelLewaOptyk2.Dock = DockStyle.Fill;
                    panelLewaOptyk2.Visible = true;
                    dgvOptykLewa2.DataSource = null;
                    // A height of 70 fits the date, plan text, customer and phone lines.
                    dgvOptykLewa2.RowTemplate.Height = 70;
                    dgvOptykLewa2.RowHeadersVisible = false;
                    string tTEXT = "";

                    // The first slot's date must fall between tomorrow and today+10. Its text must
                    // not be empty, and the branch filter is the only other condition.
                    tTEXT = "select CONVERT(VARCHAR(10), zl_kolejna1data, 102) + CHAR(13)+CHAR(10) + zl_kolejna1tresc  + CHAR(13)+CHAR(10) + zl_kontrahentNazwa + CHAR(13)+CHAR(10) +'Tel.: ' +zl_telefon [Kolejne wizyty na 10 dni - Plan] ,zl_id from zenvodor_wyp_SerZlecenia left join zenvodor_wyp_pojazdy on zl_pojid=poj_id where zl_kolejna1data between CONVERT(VARCHAR(10), GETDATE()+1, 112)  and  CONVERT(VARCHAR(10), GETDATE()+10, 112) and zl_kolejna1tresc<>'' and zl_nrroz like '" + oddzial + "%' ";
                    // UNION ALL adds the second slot under the same alias and filters. An order
                    // with both slots in range therefore appears twice.
                    tTEXT += "union all select CONVERT(VARCHAR(10), zl_kolejna2data, 102) + CHAR(13)+CHAR(10) + zl_kolejna2tresc  + CHAR(13)+CHAR(10) + zl_kontrahentNazwa + CHAR(13)+CHAR(10) + 'Tel.: '+zl_telefon [Kolejne wizyty na 10 dni - Plan] ,zl_id from zenvodor_wyp_SerZlecenia left join zenvodor_wyp_pojazdy on zl_pojid=poj_id where zl_kolejna2data between CONVERT(VARCHAR(10), GETDATE()+1, 112)  and  CONVERT(VARCHAR(10), GETDATE()+10, 112) and zl_kolejna2tresc<>'' and zl_nrroz like '" + oddzial + "%' ";
                    // Sorting by the cell text sorts by date, because the text starts with the
                    // style 102 yyyy.mm.dd date, which sorts as text in date order.
                    tTEXT += "order by [Kolejne wizyty na 10 dni - Plan]";

                    // The remembered row is tried first; row 0 is the fallback.
                    try
                    {
                        dgvWyliczLewaOptyk(tTEXT, indexRowLewaOptyk);
                    }
                    catch { dgvWyliczLewaOptyk(tTEXT, 0); }
                    // Column 0 wraps so each of the four lines shows.
                    dgvOptykLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    dgvOptykLewa2.Columns[0].Width = dgvOptykLewa2.Width - 20;
                    // The header count includes both slot rows.
                    dgvOptykLewa2.Columns[0].HeaderText = dgvOptykLewa2.Columns[0].HeaderText + " (" + dgvOptykLewa2.Rows.Count.ToString() + ")";
                    // Column 1 (zl_id) stays hidden.
                    dgvOptykLewa2.Columns[1].Visible = false;

                }
                else if (cbLewaOptyk.Text == "Wizyty z www - NOWE")
                {
                    // Without internet access this branch returns at once, so the panels stay
                    // hidden and the edition and subscription checks at the end are skipped.
                    if (!czyJestInternet()) { return; }

                    panelLewaOptyk2.Dock = DockStyle.Fill;
                    panelLewaOptyk2.Visible = true;
                    dgvOptykLewa2.DataSource = null;
                    // A height of 90 fits the visit text, which MySQL joins with '\r' separators.
                    dgvOptykLewa2.RowTemplate.Height = 90;
                    dgvOptykLewa2.RowHeadersVisible = false;


                    // The MySQL rows are matched on SubiektNIP followed directly by
                    // ProgramSymbolZlec.
                    string SubiektNIPZlec = Properties.Settings.Default.SubiektNIP + Properties.Settings.Default.ProgramSymbolZlec;

                    // The 5-second connect timeout limits how long an unreachable server can block
                    // the screen. If Open throws, the outer catch leaves the panel visible with an
                    // empty grid.
                    var myConnection = new MySqlConnection("server=mysql.example;database=serwis_zlecenia;uid=DB_USER_PLACEHOLDER;password=DB_PASSWORD_PLACEHOLDER; connectiontimeout = 5");
                    myConnection.Open();

                    string Query;
                    // MySQL CONCAT returns NULL when any argument is NULL, so one missing field
                    // empties the whole cell. wi_wid is the second column.
                    Query = " select CONCAT( CAST(wi_wData AS char(10)),' / ',CAST(wi_wGodzina AS char(5)),'\r',wi_kNazwa,' \rtel.: ',wi_kTelefon,' \re-mail: ', wi_kEmail,wi_kTelefon,'\r',wi_wNrrej,' ',wi_wmarka,' ',wi_wmodel,'\r',wi_wUsterka ) `Wizyty nowe www`,wi_wid ";
                    // The raw fields are loaded along with the combined text, but all of them are
                    // hidden below.
                    Query += ",`wi_wData`,  `wi_wGodzina`, `wi_wNrrej`,  `wi_wMarka`,  `wi_wModel`,  `wi_wUsterka`,  `wi_kTelefon`,  `wi_kEmail`,  `wi_kNazwa`, `wi_kNip`,  `wi_kKodpocztowy`,  `wi_kMiasto`,  `wi_kUlica`,  `wi_wStatus` ";
                    // Only visits with wi_wstatus = 0 are listed, newest id first. The symbol is
                    // passed as the parameter @symbol rather than joined into the text.
                    Query = Query + "from zl_wizyty where wi_wSymbol = @symbol and wi_wstatus=0 order by wi_wid desc  ";

                    // The adapter uses the connection that is already open.
                    MySqlDataAdapter MyDA = new MySqlDataAdapter(Query, myConnection);
                    MyDA.SelectCommand.Parameters.AddWithValue("@symbol", SubiektNIPZlec);
                    DataTable dTableLEWAOPTYK6 = new DataTable();
                    // Fill loads every matching row into a new table before the connection is
                    // closed.
                    MyDA.Fill(dTableLEWAOPTYK6);

                    // The connection is closed only on this path. If Fill throws, control goes
                    // straight to the outer catch.
                    myConnection.Close();


                    dgvOptykLewa2.RowHeadersVisible = false;
                    // This branch binds the table itself instead of calling dgvWyliczLewaOptyk, so
                    // no earlier row is restored and no count is added to the header.
                    dgvOptykLewa2.DataSource = dTableLEWAOPTYK6;
                    dgvOptykLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    // Column 0 (the combined text) wraps and fills the width.
                    dgvOptykLewa2.Columns[0].Width = dgvOptykLewa2.Width - 20;

                    // Each raw column is hidden by name, and a missing name would throw into the
                    // outer catch. Only the combined text stays visible.
                    dgvOptykLewa2.Columns["wi_wid"].Visible = false;
                    dgvOptykLewa2.Columns["wi_wData"].Visible = false;
                    dgvOptykLewa2.Columns["wi_wGodzina"].Visible = false;
                    dgvOptykLewa2.Columns["wi_wNrrej"].Visible = false;
                    dgvOptykLewa2.Columns["wi_wMarka"].Visible = false;
                    dgvOptykLewa2.Columns["wi_wModel"].Visible = false;
                    dgvOptykLewa2.Columns["wi_wUsterka"].Visible = false;
                    dgvOptykLewa2.Columns["wi_kTelefon"].Visible = false;
                    dgvOptykLewa2.Columns["wi_kEmail"].Visible = false;
                    dgvOptykLewa2.Columns["wi_kNazwa"].Visible = false;
                    dgvOptykLewa2.Columns["wi_kNip"].Visible = false;
                    dgvOptykLewa2.Columns["wi_kKodpocztowy"].Visible = false;
                    dgvOptykLewa2.Columns["wi_kMiasto"].Visible = false;
                    dgvOptykLewa2.Columns["wi_kUlica"].Visible = false;
                    dgvOptykLewa2.Columns["wi_wStatus"].Visible = false;
                }
                else if (cbLewaOptyk.Text == "Wizyty z www - odczytane")
                {
                    // Like the new-visits list, this needs internet access and otherwise returns
                    // at once.
                    if (!czyJestInternet()) { return; }
                    panelLewaOptyk2.Dock = DockStyle.Fill;
                    panelLewaOptyk2.Visible = true;
                    dgvOptykLewa2.DataSource = null;
                    dgvOptykLewa2.RowTemplate.Height = 90;
                    dgvOptykLewa2.RowHeadersVisible = false;
                    // The rows use the same combined symbol as the new-visits list.
                    string SubiektNIPZlec = Properties.Settings.Default.SubiektNIP + Properties.Settings.Default.ProgramSymbolZlec;

                    // This uses the same server and 5-second timeout as the new-visits branch.
                    var myConnection = new MySqlConnection("server=mysql.example;database=serwis_zlecenia;uid=DB_USER_PLACEHOLDER;password=DB_PASSWORD_PLACEHOLDER; connectiontimeout = 5");
                    myConnection.Open();

                    string Query;
                    // The text and alias are the same as in the new-visits query, so the header
                    // reads 'Wizyty nowe www' here too.
                    Query = " select CONCAT( CAST(wi_wData AS char(10)),' / ',CAST(wi_wGodzina AS char(5)),'\r',wi_kNazwa,' \rtel.: ',wi_kTelefon,' \re-mail: ', wi_kEmail,wi_kTelefon,'\r',wi_wNrrej,' ',wi_wmarka,' ',wi_wmodel,'\r',wi_wUsterka ) `Wizyty nowe www`,wi_wid ";
                    Query += ",`wi_wData`,  `wi_wGodzina`, `wi_wNrrej`,  `wi_wMarka`,  `wi_wModel`,  `wi_wUsterka`,  `wi_kTelefon`,  `wi_kEmail`,  `wi_kNazwa`, `wi_kNip`,  `wi_kKodpocztowy`,  `wi_kMiasto`,  `wi_kUlica`,  `wi_wStatus` ";
                    // The only difference from the new list is wi_wstatus = 1.
                    Query = Query + "from zl_wizyty where wi_wSymbol = @symbol and wi_wstatus=1 order by wi_wid desc  ";

                    // The symbol is again passed as @symbol.
                    MySqlDataAdapter MyDA = new MySqlDataAdapter(Query, myConnection);
                    MyDA.SelectCommand.Parameters.AddWithValue("@symbol", SubiektNIPZlec);
                    DataTable dTableLEWAOPTYK7 = new DataTable();
                    // All matching rows are loaded before the connection is closed.
                    MyDA.Fill(dTableLEWAOPTYK7);

                    // As above, this Close is skipped when Fill throws.
                    myConnection.Close();

                    dgvOptykLewa2.RowHeadersVisible = false;
                    // The table is bound directly, so no row is restored and no count is added to
                    // the header.
                    dgvOptykLewa2.DataSource = dTableLEWAOPTYK7;
                    dgvOptykLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    // Column 0 wraps and fills the width.
                    dgvOptykLewa2.Columns[0].Width = dgvOptykLewa2.Width - 20;

                    // The raw columns are hidden by name, leaving only the combined text.
                    dgvOptykLewa2.Columns["wi_wid"].Visible = false;
                    dgvOptykLewa2.Columns["wi_wData"].Visible = false;
                    dgvOptykLewa2.Columns["wi_wGodzina"].Visible = false;
                    dgvOptykLewa2.Columns["wi_wNrrej"].Visible = false;
                    dgvOptykLewa2.Columns["wi_wMarka"].Visible = false;
                    dgvOptykLewa2.Columns["wi_wModel"].Visible = false;
                    dgvOptykLewa2.Columns["wi_wUsterka"].Visible = false;
                    dgvOptykLewa2.Columns["wi_kTelefon"].Visible = false;
                    dgvOptykLewa2.Columns["wi_kEmail"].Visible = false;
                    dgvOptykLewa2.Columns["wi_kNazwa"].Visible = false;
                    dgvOptykLewa2.Columns["wi_kNip"].Visible = false;
                    dgvOptykLewa2.Columns["wi_kKodpocztowy"].Visible = false;
                    dgvOptykLewa2.Columns["wi_kMiasto"].Visible = false;
                    dgvOptykLewa2.Columns["wi_kUlica"].Visible = false;
                    dgvOptykLewa2.Columns["wi_wStatus"].Visible = false;
                }
                else if (cbLewaOptyk.Text == "Wydruki - wszystkie")
                {

                    // This list shows print templates for the current program and purpose.
                    panelLewaOptyk2.Dock = DockStyle.Fill;
                    panelLewaOptyk2.Visible = true;
                    dgvOptykLewa2.DataSource = null;
                    // A height of 50 fits the template name and its kind on two lines.
                    dgvOptykLewa2.RowTemplate.Height = 50;
                    dgvOptykLewa2.RowHeadersVisible = false;
                    string tTEXT = "";

                    // The kind must start with "Zlecenie " followed by the program name. For
                    // "Optyk" that matches every kind beginning "Zlecenie Optyk". The purpose must
                    // match exactly.
                    tTEXT = "select rezw_nazwa + CHAR(13)+CHAR(10) + rezw_rodzaj Wydruki, rezw_rodzaj,rezw_id from zenvodor_wyp__sl_wzorceWydrukow where rezw_rodzaj like 'Zlecenie " + Properties.Settings.Default.programWybrany + "%' and rezw_przeznaczenie = '" + przeznaczenie + "'  ";
                    // Rows are sorted by kind, then by name.
                    tTEXT = tTEXT + "order by rezw_rodzaj,rezw_nazwa";

                    // The remembered row is tried first; row 0 is the fallback.
                    try
                    {
                        dgvWyliczLewaOptyk(tTEXT, indexRowLewaOptyk);
                    }
                    catch { dgvWyliczLewaOptyk(tTEXT, 0); }
                    // Column 0 wraps so the name and kind show on separate lines.
                    dgvOptykLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    dgvOptykLewa2.Columns[0].Width = dgvOptykLewa2.Width - 20;
                    // The count in the header is the number of templates.
                    dgvOptykLewa2.Columns[0].HeaderText = dgvOptykLewa2.Columns[0].HeaderText + " (" + dgvOptykLewa2.Rows.Count.ToString() + ")";
                    // Columns 1 and 2 (rezw_rodzaj and rezw_id) are both hidden.
                    dgvOptykLewa2.Columns[1].Visible = false;
                    dgvOptykLewa2.Columns[2].Visible = false;
                }
                else if (cbLewaOptyk.Text == "Wydruki - domyślne") {

                    // This is the same template list, limited to templates marked as default.
                    panelLewaOptyk2.Dock = DockStyle.Fill;
                    panelLewaOptyk2.Visible = true;
                    dgvOptykLewa2.DataSource = null;
                    dgvOptykLewa2.RowTemplate.Height = 50;
                    dgvOptykLewa2.RowHeadersVisible = false;
                    string tTEXT = "";

                    // The added condition rezw_domyslny = 1 is the only difference from the full
                    // template list.
                    tTEXT = "select rezw_nazwa + CHAR(13)+CHAR(10) + rezw_rodzaj Wydruki, rezw_rodzaj,rezw_id from zenvodor_wyp__sl_wzorceWydrukow where rezw_rodzaj like 'Zlecenie " + Properties.Settings.Default.programWybrany + "%' and rezw_przeznaczenie = '" + przeznaczenie + "' and rezw_domyslny=1  ";
                    tTEXT = tTEXT + "order by rezw_rodzaj,rezw_nazwa";

                    // The remembered row is tried first; row 0 is the fallback.
                    try
                    {
                        dgvWyliczLewaOptyk(tTEXT, indexRowLewaOptyk);
                    }
                    catch { dgvWyliczLewaOptyk(tTEXT, 0); }
                    // The styling and header count are the same as in the full template list.
                    dgvOptykLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    dgvOptykLewa2.Columns[0].Width = dgvOptykLewa2.Width - 20;
                    dgvOptykLewa2.Columns[0].HeaderText = dgvOptykLewa2.Columns[0].HeaderText + " (" + dgvOptykLewa2.Rows.Count.ToString() + ")";
                    // rezw_rodzaj and rezw_id stay hidden.
                    dgvOptykLewa2.Columns[1].Visible = false;
                    dgvOptykLewa2.Columns[2].Visible = false;

                }
                else if (cbLewaOptyk.Text == "Komunikator - nowe wiadomości")
                {
                    // Without internet access this branch returns at once.
                    if (!czyJestInternet()) { return; }
                    panelLewaOptyk2.Dock = DockStyle.Fill;
                    panelLewaOptyk2.Visible = true;
                    dgvOptykLewa2.DataSource = null;
                    dgvOptykLewa2.RowTemplate.Height = 90;
                    dgvOptykLewa2.RowHeadersVisible = false;

                    // Messages are matched on KomunikatorId, or on SubiektNIP when that setting is
                    // blank or only spaces.
                    string SubiektNIPZlec = Properties.Settings.Default.KomunikatorId;
                    if (Properties.Settings.Default.KomunikatorId.Trim() == "") { SubiektNIPZlec = Properties.Settings.Default.SubiektNIP; }



                    // Messages come from the same MySQL server, with a 5-second connect timeout.
                    var myConnection = new MySqlConnection("server=mysql.example;database=serwis_zlecenia;uid=DB_USER_PLACEHOLDER;password=DB_PASSWORD_PLACEHOLDER; connectiontimeout = 5");
                    myConnection.Open();

                    string Query;
                    // A message is listed when wia_do contains the user's name or "(Wszyscy)". Its
                    // wia_klient must equal the id or a fixed literal value, and wia_odczyt must
                    // be 0. Newest messages come first.
                    Query = "SELECT CONCAT(wia_data,' ',wia_czas,'\n Od: ', wia_od,'\n Temat: ',wia_temat) Wiadomości,wia_id,wia_temat,wia_tresc,wia_odczyt,wia_do,wia_od FROM `zl_komunikator` where (wia_do like @uzytkownik or wia_do like '%(Wszyscy)%') and (wia_klient=@klient or wia_klient='!valranex!') and wia_odczyt =0 order by wia_data desc, wia_czas desc   ";

                    MySqlDataAdapter MyDA = new MySqlDataAdapter(Query, myConnection);
                    // Wrapping the name in % makes the LIKE a "contains" match. A recipient list
                    // naming several people still matches.
                    MyDA.SelectCommand.Parameters.AddWithValue("@uzytkownik", "%" + Properties.Settings.Default.programUzytkownikNazwiskoImie + "%");
                    // The client id is bound as a parameter.
                    MyDA.SelectCommand.Parameters.AddWithValue("@klient", SubiektNIPZlec);
                    DataTable dTableLEWAOPTYKKOMUN = new DataTable();
                    // All matching messages are loaded before the connection is closed.
                    MyDA.Fill(dTableLEWAOPTYKKOMUN);

                    // The connection is closed here only when Fill succeeded.
                    myConnection.Close();

                    dgvOptykLewa2.RowHeadersVisible = false;
                    // The table is bound directly, so no row is restored.
                    dgvOptykLewa2.DataSource = dTableLEWAOPTYKKOMUN;
                    dgvOptykLewa2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    dgvOptykLewa2.Columns[0].Width = dgvOptykLewa2.Width - 20;

                    // Columns are hidden by name, leaving only the combined 'Wiadomości' text.
                    dgvOptykLewa2.Columns["wia_temat"].Visible = false;
                    dgvOptykLewa2.Columns["wia_tresc"].Visible = false;
                    dgvOptykLewa2.Columns["wia_odczyt"].Visible = false;
                    dgvOptykLewa2.Columns["wia_do"].Visible = false;
                    dgvOptykLewa2.Columns["wia_od"].Visible = false;
                    dgvOptykLewa2.Columns["wia_id"].Visible = false;

                    // The suffix " - NOWE odebrane" is added to the header instead of a row count.
                    dgvOptykLewa2.Columns["Wiadomości"].HeaderText = dgvOptykLewa2.Columns["Wiadomości"].HeaderText + " - NOWE odebrane";

                }


                // In the standard edition, every list except the start page and new messages is
                // emptied again after its query ran. For the web-visit lists the query has already
                // run. The edition check comes before the subscription check.
                if (Properties.Settings.Default.programStandard == true && cbLewaOptyk.Text != "Strona główna" && cbLewaOptyk.Text != "Komunikator - nowe wiadomości") {
                    // Unbinding removes the rows that the branch has just loaded.
                    dgvOptykLewa2.DataSource = null;
                    toolTip11.ToolTipTitle = "Program w wersji standard";
                    toolTip11.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
                    // The tooltip appears next to label37, offset 50 by 50 pixels, and stays for
                    // 6000 ms.
                    toolTip11.Show("\r\nOpcja dostępna w wersji PRO", label37, 50, 50, 6000);
                }
                else if (Properties.Settings.Default.programAbonamentData < System.Convert.ToInt64(System.DateTime.Now.ToString("yyyyMMdd")) && cbLewaOptyk.Text == "Wizyty z www - NOWE") {
                    // The new-visits rows were already read from MySQL; they are removed before
                    // the message is shown.
                    dgvOptykLewa2.DataSource = null;
                    // The message shows the stored subscription value as its raw number.
                    MessageBox.Show("Abonament na aktualizację wygasł: " + Properties.Settings.Default.programAbonamentData.ToString() + "\r\nUmawianie wizyt przez www\r\nwymaga aktywnego Abonamentu.");
                }

            }
            catch { }

        }
        #endregion
    }
}
